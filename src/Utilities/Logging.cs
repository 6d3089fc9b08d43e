using System;
using System.IO;
using System.Linq;
using System.Net;

namespace Gunslinger.Utilities
{
    public static class Logging
    {
        /// <summary>
        /// Relative path; each exception is one XML file here, named by tick count.
        /// </summary>
        private static readonly string FolderPath = Path.Combine("Application Data", Path.Combine("Gunslinger", "Exceptions"));

        public static string Username { get; set; }
        public static string Version { get; set; }

        /// <summary>
        /// Any error reading the folder, including when it does not exist, counts as no errors.
        /// </summary>
        public static bool HasErrors()
        {
            try
            {
                return Directory.GetFiles(FolderPath).Any();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every failure is swallowed so logging can never throw into the caller; a null exception
        /// writes nothing.
        /// </summary>
        public static void SaveException(this Exception ex, params string[] source)
        {
            try
            {
                if (ex == null) return;
                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }
                var data = new Vector.PdaException
                {
                    ExceptionType = ex.GetType().FullName,
                    Message = ex.Message,
                    Source = string.Empty,
                    StackTrace = ex.StackTrace,
                    Username = Username,
                    TimeStamp = DateTime.Now,
                    Version = Version,
                    Data = source
                };
                var fileName = Path.Combine(FolderPath, DateTime.Now.Ticks + ".xml");
                Serialisation.SerialiseToFile(data, fileName);
            }
            catch { }
        }

        public static void UploadExceptions()
        {
            try
            {
                // Files are deleted only after the upload succeeds, so a failed upload keeps them
                // for the next try. A file that will not deserialize can never be sent, so it is
                // left out of the upload and removed with the rest.
                if (!Directory.Exists(FolderPath)) return;
                var files = Directory.GetFiles(FolderPath);
                var exceptions = files.Select(f => Read(f)).Where(e => e != null).ToArray();
                if (files == null || !files.Any()) return;
                if (!Server.UploadExceptions(exceptions)) return;
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
            catch (WebException)
            {
            }
            catch (Exception ex)
            {
                // Other failures are logged as a new file and block deletion of the rest.
                Logging.SaveException(ex);
            }
        }

        private static Vector.PdaException Read(string file)
        {
            try
            {
                return Serialisation.DeserializeFromFile<Vector.PdaException>(file);
            }
            catch
            {
                return null;
            }
        }

    }
}
