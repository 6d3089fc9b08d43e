// Stand-in for Symbol.Barcode, the scanner SDK of the Motorola handheld (a device, not to be had
// here). A read happens only when a caller asks for one with Read, and reaches only the readers
// whose scanner is enabled.
using System.Collections.Generic;

namespace Symbol.Barcode
{
    public delegate void ReadNotifyHandler(object sender, ReaderData d);

    public class ReaderData
    {
        public bool IsText { get; set; }
        public string Text { get; set; }
    }

    public class Barcode
    {
        private static readonly List<Barcode> Readers = new List<Barcode>();

        public Barcode()
        {
            lock (Readers) Readers.Add(this);
        }

        public event ReadNotifyHandler OnRead;

        public bool EnableScanner { get; set; }

        /// <summary>Releases the reader: it gets no more reads.</summary>
        public void Dispose()
        {
            lock (Readers) Readers.Remove(this);
        }

        /// <summary>A read of the trigger: every enabled reader gets the text.</summary>
        public static void Read(string text)
        {
            Barcode[] readers;
            lock (Readers) readers = Readers.ToArray();
            foreach (var reader in readers)
                if (reader.EnableScanner && reader.OnRead != null)
                    reader.OnRead(reader, new ReaderData { IsText = true, Text = text });
        }
    }
}
