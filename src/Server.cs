/*
 * Wraps calls to the warehouse web service in static methods that turn failures into fallback
 * values instead of exceptions. All methods share one lazily built service proxy. Most read and
 * status calls retry up to MaxTry times, passing the zero-based attempt index to Gun.Attempt.
 * After the last failure they call GenericError and return null, false, zero, -1 or a fixed
 * string. Calls that move or add stock retry only while NotSent says the request never left the
 * device; a few calls try once, showing the error for network faults and logging anything else.
 * Lookups that rarely change go through CacheManager first, fetch from the server only on a miss,
 * then store what they got.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger
{
    /// <summary>
    /// Holds no instance state. The only shared state is the cached service proxy, so every member
    /// is static and every method goes through WarehouseService.
    /// </summary>
    public class Server
    {
        #region Web Service Interfaces

        /// <summary>
        /// Upper bound on calls per operation in the retry loops. Attempts run with i from 0 to 4,
        /// so a service that fails every time is called five times before GenericError runs.
        /// </summary>
        private const int MaxTry = 5;

        /// <summary>
        /// Backing field for WarehouseService. It stays null until the first access builds the
        /// proxy; after that the same instance serves every call in the class.
        /// </summary>
        private static Warehouse _warehouseService;

        public static Warehouse WarehouseService
        {
            get
            {
                if(_warehouseService == null)
                {
                    // The URL comes from the WarehouseServiceUrl app setting, with a built-in
                    // fallback when the key is absent. The timeout of 20000 ms gives each call 20
                    // seconds. A timeout raises a WebException: in the plain retry loops it costs
                    // one attempt, and in the NotSent-guarded methods it ends the loop at once.
                    _warehouseService = new Warehouse
                    {
                        Proxy = new WebProxy(),
                        Url = System.Configuration.ConfigurationManager.AppSettings["WarehouseServiceUrl"] ?? @"http://service.example/warehouse.asmx",
                        Timeout = 20000
                    };
                }
                return _warehouseService;
            }
        }

        #endregion Web Service Interfaces   

        #region Misc

        /// <summary>
        /// Makes a single call with no retry. A WebException shows the connection error. Any other
        /// exception is only logged through Logging.SaveException, with no message to the user.
        /// Both paths return null.
        /// </summary>
        public static int? AvailableToPickInLocation(int stockId, int locationId)
        {
            try
            {
                return WarehouseService.AvailableToPickInLocation(stockId, locationId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        #endregion
        

        #region Stock Amend     
        
        /// <summary>
        /// Checks the cache first: a non-null list from CacheManager is returned without a server
        /// call. Otherwise the list is fetched and stored under the same action before it is
        /// returned. The fetched value is passed to the cache even when it is null after a failed
        /// fetch.
        /// </summary>
        public static List<int> StockAmendAccess(GunslingerAction action)
        {
            var stockAmendList = CacheManager.GetStockAmendList(action);
            if (stockAmendList != null) return stockAmendList;
            stockAmendList = StockAmendAccessFromServer(action);
            CacheManager.AddStockAmendList(action, stockAmendList);
            return stockAmendList;
        }  

        /// <summary>
        /// Any exception costs one attempt. A null array from the service is a reply, not a
        /// failure, so it ends the method at once with null and is not retried. Otherwise the ids
        /// are copied into a new List&lt;int&gt; before they are returned.
        /// </summary>
        private static List<int> StockAmendAccessFromServer(GunslingerAction action)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    var warehouseIds = WarehouseService.StockAmendAccess(action);
                    var warehouseList = new List<int>();
                    if (warehouseIds == null) return null;
                    warehouseList.AddRange(warehouseIds);
                    return warehouseList;
                }
                catch
                {
                    // The loop then moves on to the next attempt. After the fifth failure, control
                    // falls out of the loop to GenericError.
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Decode Location
        
        /// <summary>
        /// Looks the code up in CacheManager, where null means a miss, and calls the server only on
        /// a miss. DecodeLocationFromServer turns a null reply into an empty LocationDto, so a code
        /// the server does not recognise is cached as an empty object. Later calls for that code
        /// then get the empty object from the cache. Only a complete failure passes null to
        /// AddDecodeLocation.
        /// </summary>
        public static LocationDto DecodeLocation(string code)
        {
            var location = CacheManager.GetDecodedLocation(code);
            if (location != null) return location;
            location = DecodeLocationFromServer(code);
            CacheManager.AddDecodeLocation(code, location);
            return location;
        }

        private static LocationDto DecodeLocationFromServer(string code)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    var location = WarehouseService.DecodeLocation(code);
                    // A null reply becomes a new LocationDto, so a successful call never returns
                    // null. Null from this method therefore means that every attempt failed.
                    return location ?? new LocationDto();
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Process Pick Item
        
        /// <summary>
        /// Records a picked quantity, adding the current Gun.UserId and Gun.WarehouseId to the
        /// caller's values. It retries on any exception, not only in the NotSent cases. After five
        /// failures it returns false, the same value a refusal from the server would give.
        /// </summary>
        public static bool ProcessPickItem(int pickId, int locationId, int stockId, int totalRequired, int pdaPickedQty, int pdaRequestingQty)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessPickedStockItem(pickId, Gun.UserId, stockId, locationId, Gun.WarehouseId, totalRequired, pdaPickedQty, pdaRequestingQty);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }

        #endregion

        #region Generic

        /// <summary>
        /// Shared last step of failed calls. Gun.Finished runs before the message box. The box is
        /// modal and blocks the calling thread until the user presses OK, so the caller receives
        /// its fallback value only after the box is dismissed.
        /// </summary>
        private static void GenericError()
        {
            Gun.Finished();
            MessageBox.Show("Unable to connect to the wireless network. Contact IT if the problem persists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// True when a call failed before it reached the server. Only then is a call that moves or
        /// adds stock tried again: after a lost reply the server may have done it already.
        /// </summary>
        private static bool NotSent(Exception e)
        {
            // The as cast yields null for anything other than a WebException. Such an exception
            // therefore counts as sent and is not retried. A WebException with status Timeout or a
            // protocol error also gives false.
            var web = e as WebException;
            return web != null && (web.Status == WebExceptionStatus.ConnectFailure || web.Status == WebExceptionStatus.NameResolutionFailure);
        }

        #endregion
        

        #region Collection

        /// <summary>
        /// Plain retry shape: any exception counts as one attempt. After MaxTry failures the error
        /// is shown and null is returned.
        /// </summary>
        public static PickDto[] GetAvailableCollectionsA(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetAvailableCollectionsA(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion



        #region Returns

        /// <summary>
        /// Same retry shape; null after five failures.
        /// </summary>
        public static PickDto[] GetAvailableReturnCounts(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetAvailableReturnCounts(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Falls back to true both when the server answers null and when every attempt fails.
        /// Scanning therefore stays enforced whenever the server gives no definite answer.
        /// </summary>
        public static bool GetEnforceScanningFlag(int userId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetEnforceScanningFlag(userId) ?? true;
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return true;
        }

        /// <summary>
        /// Same retry shape as the other list calls; null after five failures.
        /// </summary>
        public static PickDto[] GetVanReturns(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetVanReturns(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Putting Away

        /// <summary>
        /// Single attempt with no retry, calling the _V2 service method. Network errors show the
        /// message and other exceptions are only logged; both paths return null.
        /// </summary>
        public static PickDto[] GetAvailablePuttingAway(int warehouseId)
        {
            try
            {
                return WarehouseService.GetAvailablePuttingAway_V2(warehouseId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        #endregion

        #region Collect

        /// <summary>
        /// Returns the service's array typed as IEnumerable&lt;StockDto&gt;. It is null after
        /// MaxTry failures, so callers must check for null before enumerating.
        /// </summary>
        public static IEnumerable<StockDto> GetCollectStock(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetCollectStock(pickId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }


        #endregion

        #region Consignments

        /// <summary>
        /// The cache result is tested by Length rather than for null, so an empty array counts as a
        /// miss and triggers a server call. AddCourierConfigurations receives only the array, not
        /// courierId.
        /// </summary>
        public static SelectionDto[] GetCourierConfigurations(int courierId)
        {
            var configurations = CacheManager.GetCourierConfigurations(courierId);
            if (configurations.Length > 0) return configurations;
            configurations = GetCourierConfigurationsFromServer(courierId);
            CacheManager.AddCourierConfigurations(configurations);
            return configurations;
        }

        /// <summary>
        /// Retry helper for the cached lookup above; null after five failures.
        /// </summary>
        private static SelectionDto[] GetCourierConfigurationsFromServer(int courierId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetCourierConfigurations(courierId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Cached under one fixed key that takes no parameter, so the first fetch serves every
        /// later call. A null from failed fetches is also passed to AddObject.
        /// </summary>
        public static SelectionDto[] GetPickPackageConfigurations()
        {
            var configurations = CacheManager.GetObject<SelectionDto[]>("PackageConfigurations");
            if (configurations != null) return configurations;
            configurations = GetPickPackageConfigurationsFromServer();
            CacheManager.AddObject("PackageConfigurations", configurations);
            return configurations;
        }

        private static SelectionDto[] GetPickPackageConfigurationsFromServer()
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPickPackageConfigurations();
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Asks the service to decode the barcode as BarcodeType.Consignment for the given courier.
        /// Returns -1 when every attempt fails.
        /// </summary>
        public static int GetConsignmentIdFromBarcode(string barcode, int courierId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.DecodeBarcode(barcode, BarcodeType.Consignment, courierId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return -1;
        }

        /// <summary>
        /// includeAll and includeStock are forwarded unchanged; null after five failures.
        /// </summary>
        public static PickDto[] GetPicksByConsignment(int consignmentId, bool includeAll, bool includeStock)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPicksByConsignment(consignmentId, includeAll, includeStock);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }


        #endregion

        #region Pick Detail / Stock
        
        /// <summary>
        /// Calls the GetPickDetailsA service method with includeShortages as given; null after
        /// failures.
        /// </summary>
        public static PickDto GetPickDetail(int pickId, bool includeShortages)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPickDetailsA(pickId, includeShortages);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }
        
        public static StockDto[] GetPickStock(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPickStock(pickId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Adds Gun.UserId to the request, so the result depends on the signed-in user as well as
        /// on stockDeliveryId.
        /// </summary>
        public static StockDto[] GetPickAwayStock(int stockDeliveryId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPickAwayStock(stockDeliveryId, Gun.UserId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Calls the service's GetReturnStock with the current Gun.UserId; null after failures.
        /// </summary>
        public static StockDto[] GetReturnsStock(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetReturnStock(pickId, Gun.UserId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Same shape as GetReturnsStock, calling GetReturnCountStock with Gun.UserId.
        /// </summary>
        public static StockDto[] GetReturnCountStock(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetReturnCountStock(pickId, Gun.UserId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Checks the cache first by client and code, and an empty cached array counts as a miss. A
        /// successful server array is cached one StockDto at a time through AddStock. A null array
        /// after failures is returned without caching.
        /// </summary>
        public static StockDto[] GetStockDetails(int clientId, string code)
        {
            var stock = CacheManager.GetStockByCode(clientId, code);
            if (stock.Length > 0) return stock;            
            stock = GetStockDetailsFromServer(clientId, code);
            if(stock != null) foreach (var stockDto in stock) CacheManager.AddStock(stockDto);
            return stock;
        }

        private static StockDto[] GetStockDetailsFromServer(int clientId, string code)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetStockDetails(clientId, code);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Same shape as GetStockDetails, keyed by stockId alone. Each fetched item goes through
        /// the same AddStock call.
        /// </summary>
        public static StockDto[] GetStockDetailsById(int stockId)
        {
            var stock = CacheManager.GetStockById(stockId);
            if (stock.Length > 0) return stock;
            stock = GetStockDetailsByIdFromServer(stockId);
            if (stock != null) foreach (var stockDto in stock) CacheManager.AddStock(stockDto);
            return stock;
        }

        private static StockDto[] GetStockDetailsByIdFromServer(int stockId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetStockDetailsById(stockId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Login

        /// <summary>
        /// On success the service fills shortages, and the third argument is always true. The
        /// failure path must assign the out parameter before returning. It uses an empty array so
        /// callers can read Length without a null check.
        /// </summary>
        public static PickDto[] GetUsersAvailablePicks(int warehouseId, int userId, out int[] shortages)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetUsersAvailablePicksB(warehouseId, userId, true, out shortages);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            shortages = new int[0];
            return null;
        }

        /// <summary>
        /// Cached under the fixed key VersionInfo, which does not include application. After the
        /// first fetch, every call returns that result whatever application name is passed.
        /// </summary>
        public static VersionDto GetVersionInfo(string application)
        {
            var versionInfo = CacheManager.GetObject<VersionDto>("VersionInfo");
            if (versionInfo != null) return versionInfo;
            versionInfo = GetVersionInfoFromServer(application);
            CacheManager.AddObject("VersionInfo", versionInfo);
            return versionInfo;            
        }

        private static VersionDto GetVersionInfoFromServer(string application)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetVersionInfo(application);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Warehouses

        /// <summary>
        /// Same retry shape; null after five failures.
        /// </summary>
        public static WarehouseDto[] GetWarehousesForUser(int userId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetWarehousesForUser(userId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Location

        /// <summary>
        /// Returns the whole location array for the warehouse; null after failures.
        /// </summary>
        public static LocationDto[] GetWarehouseLocations(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetWarehouseLocations(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;

        }

        /// <summary>
        /// Forwards stockId and fromLocationId unchanged; null after failures.
        /// </summary>
        public static LocationDto[] GetStockLocation(int stockId, int fromLocationId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetStockLocation(stockId, fromLocationId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;

        }

        /// <summary>
        /// A null cached name counts as a miss. The fetched name is stored even when it is null.
        /// </summary>
        public static string GetWarehouseName(int warehouseId)
        {
            var warehouseName = CacheManager.GetWarehouseName(warehouseId);
            if (warehouseName != null) return warehouseName;
            warehouseName = GetWarehouseNameFromServer(warehouseId);
            CacheManager.AddWarehouseName(warehouseId, warehouseName);
            return warehouseName;                        
        }

        private static string GetWarehouseNameFromServer(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetWarehouseName(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// The enum is cast to int for the cache lookup but passed to the service as the enum.
        /// AddWarehouseLocation receives only the location object, including a null one after
        /// failed fetches.
        /// </summary>
        public static WarehouseLocationDTO GetLocationByType(int warehouseId, WarehouseLocationType locType)
        {
            var location = CacheManager.GetWarehouseLocationByType(warehouseId, (int)locType);
            if (location != null) return location;
            location = GetLocationByTypeFromServer(warehouseId, locType);
            CacheManager.AddWarehouseLocation(location);
            return location;
        }

        private static WarehouseLocationDTO GetLocationByTypeFromServer(int warehouseId, WarehouseLocationType locType)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetWarehouseLocationByType(warehouseId, locType);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// A cached entry without a value counts as a miss. A null from the server therefore never
        /// stops later calls from asking the server again.
        /// </summary>
        public static int? GetReturnsLocation(int warehouseId)
        {
            var returnLoc = CacheManager.GetReturnLocation(warehouseId);
            if (returnLoc.HasValue) return returnLoc;
            returnLoc = GetReturnsLocationFromServer(warehouseId);
            CacheManager.AddReturnLocation(warehouseId, returnLoc);
            return returnLoc;
        }

        private static int? GetReturnsLocationFromServer(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetReturnLocation(warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;

        }

        #endregion

        #region Process Move

        /// <summary>
        /// Has three outcomes. A null date from the server means the login was refused and gives
        /// false. A date is passed to Busker.SetLocalTime and gives true. Null means every attempt
        /// failed. The clock step runs inside the try, so an exception from it is caught as well
        /// and the login is sent again.
        /// </summary>
        public static bool? MobileLogin(int userId, String pin)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    DateTime? date = WarehouseService.MobileLogin(userId, pin);
                    if (date == null)
                        return false;

                    Busker.SetLocalTime(date.Value);
                    return true;
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Moves stock between two locations and retries only while NotSent holds. Any other
        /// failure shows the error and returns null, which callers can tell apart from a false
        /// reply from the server.
        /// </summary>
        public static bool? StockMovement(int userId, int fromLocationId, int intoLocationId, int stockId, int pdaLocQty, int pdaReqQty)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.StockMovement(userId, fromLocationId, intoLocationId, stockId, pdaLocQty, pdaReqQty);
                }
                catch (Exception e)
                {
                    // Example: a timeout on the first attempt skips Gun.Attempt and goes straight
                    // to GenericError after a single call.
                    if (!NotSent(e)) break;
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Process Putting Away

        /// <summary>
        /// Uses the same NotSent guard as StockMovement, but every failure path returns false
        /// instead of null.
        /// </summary>
        public static bool? ProcessPuttingAway(int userId, int fromLocationId, int intoLocationId, int stockId, int quantity, int stockDeliveryId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessPuttingAway(userId, fromLocationId, intoLocationId, stockId, quantity, stockDeliveryId);
                }
                catch (Exception e)
                {
                    if (!NotSent(e)) break;
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }

        #endregion

        #region Process Collection

        /// <summary>
        /// Sends the signature bytes as given. Returns an empty string when every attempt fails.
        /// </summary>
        public static string ProcessCollection(int pickId, int userId, byte[] signature)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessCollection(pickId, userId, signature);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return "";
        }

        /// <summary>
        /// Same shape for a whole consignment; an empty string after failures.
        /// </summary>
        public static string ProcessConsignmentCollection(int consignmentId, int userId, byte[] signature)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessConsignmentCollection(consignmentId, userId, signature);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return "";
        }

        #endregion

        #region Stock Balance 

        /// <summary>
        /// Sets the count outright and retries on any exception. AddToLocationBalance below adds to
        /// the count and uses the NotSent guard instead.
        /// </summary>
        public static bool SetLocationBalance(int userId, int warehouseId, int locationId, int stockId, int count, string comment)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SetLocationBalanceWithComment(userId, warehouseId, locationId, stockId, count, comment);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }

        /// <summary>
        /// Adds count to the balance, so it retries only while NotSent holds. A second delivery of
        /// the same request could add the quantity again.
        /// </summary>
        public static bool AddToLocationBalance(int userId, int warehouseId, int locationId, int stockId, int count, string comment)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.AddToLocationBalanceWithComment(userId, warehouseId, locationId, stockId, count, comment);
                }
                catch (Exception e)
                {
                    if (!NotSent(e)) break;
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }
        #endregion Stock Balance

        #region Returns

        /// <summary>
        /// The service returns an int: zero or more gives true and a negative value gives false.
        /// Example: 0 gives true and -1 gives false. Null means every attempt failed.
        /// </summary>
        public static bool? ProcessReturnMove(int userId, int pickId, int stockId, int locFrom, int locInto, int expected, int quantity)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    var result = WarehouseService.ProcessReturnMove(userId, pickId, stockId, locFrom, locInto, expected, quantity);
                    return result >= 0;
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Same NotSent guard as StockMovement; null after any failure.
        /// </summary>
        public static bool? ProcessReturns(int userId, int fromLocationId, int intoLocationId, int stockId, int quantity, int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessReturns(userId, fromLocationId, intoLocationId, stockId, quantity, pickId);
                }
                catch (Exception e)
                {
                    if (!NotSent(e)) break;
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion Returns

        #region Set Pick Status

        /// <summary>
        /// Passes Gun.WarehouseId along with the status. Returns 0 after five failures.
        /// </summary>
        public static int SetDeliveryPickStatus(int pickId, int userId, int status)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SetDeliveryPickStatus(pickId, userId, status, Gun.WarehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return 0;
        }

        /// <summary>
        /// extra is forwarded unchanged; 0 after failures.
        /// </summary>
        public static int SetReturnPickStatus(int pickId, int userId, int status, int extra)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SetReturnPickStatus(pickId, userId, status, extra);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return 0;
        }

        /// <summary>
        /// Same shape without extra; 0 after failures.
        /// </summary>
        public static int SetReturnCountStatus(int pickId, int userId, int status)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SetReturnCountStatus(pickId, userId, status);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return 0;
        }

        /// <summary>
        /// Sends the whole counted array in one call. Returns false after failures.
        /// </summary>
        public static bool ProcessReturnStockCount(StockDto[] stock, int pickId, int userId, int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ProcessReturnStockCount(stock, pickId, userId, warehouseId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }

        /// <summary>
        /// Uses the SetPickStatusDataNew service method and forwards isBoxs unchanged. Returns 0
        /// after failures.
        /// </summary>
        public static int SetPickStatus(int pickId, int userId, int status, int extra, bool isBoxs)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SetPickStatusDataNew(pickId, userId, status, extra, isBoxs);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return 0;
        }



        #endregion Set Pick Status

        #region Check for picks in progress
        /// <summary>
        /// After failures, a fixed error text is returned in place of the server's message. Callers
        /// that display the result show it as they would any server text.
        /// </summary>
        public static string CheckLocationForPicksInProgress(int locationId, int stockId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.CheckLocationForPicksInProgress(locationId, stockId);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return "Error - please contact IT!";
        }
        #endregion Check for picks in progress

        #region Complete Picking

        /// <summary>
        /// message is set to empty before the loop so that the out parameter is assigned on the
        /// failure path; on success the service overwrites it. A failure returns false rather than
        /// null.
        /// </summary>
        public static bool? CompletePicking(int pickId, int userId, PackageType packageType, decimal weight, int length, int width, int height, int quantity, out String message)
        {
            message = String.Empty;
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.CompletePick_V2(userId, pickId, packageType, weight, length, width, height, quantity, out message);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return false;
        }

        #endregion Complete Pick

        #region Consignment

        /// <summary>
        /// The service receives userId first and consignmentId second, the reverse of this method's
        /// parameter order. Returns null after failures.
        /// </summary>
        public static String ConfigureConsignment(int consignmentId, int userId, int courierId, int packageConfigId, decimal weight, int length, int width, int height, int quantity, bool validate)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.ConfigureConsignment(userId, consignmentId, courierId, packageConfigId, weight, length, width, height, quantity, validate);
                }
                catch
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Adds Gun.UserId to the request; null after failures.
        /// </summary>
        public static PrintDeliveryLabelResult PrintConsignmentLabel(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.PrintConsignmentLabel(pickId, Gun.UserId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Same shape as PrintConsignmentLabel, calling the delivery-label service method.
        /// </summary>
        public static PrintDeliveryLabelResult PrintDeliveryLabel(int pickId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.PrintDeliveryLabel(pickId, Gun.UserId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Every out parameter is assigned on the failure path: couriers and options are null, both
        /// ids are zero and message stays empty from the start. The method then returns false.
        /// </summary>
        public static bool SuggestedConsignmentCourier(int consignmentId, decimal weight, int length, int width, int height, out SelectionDto[] couriers, out SelectionDto[] options, out int courierId, out int optionId, out String message)
        {

            message = String.Empty;
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SuggestedConsignmentCourier(consignmentId, weight, length, width, height, out couriers, out options, out courierId, out optionId, out message);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            couriers = null;
            options = null;
            courierId = 0;
            optionId = 0;
            return false;
        }

        /// <summary>
        /// Returns the server's suggested dimensions for the consignment; null after failures.
        /// </summary>
        public static DimensionDto SuggestedConsignmentDimensions(int consignmentId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SuggestedConsignmentDimensions(consignmentId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;

        }

        /// <summary>
        /// Same shape keyed by pickListId; null after failures.
        /// </summary>
        public static DimensionDto SuggestedPickDimensions(int pickListId)
        {

            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.SuggestedPickDimensions(pickListId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        #endregion

        #region Dispatch

        /// <summary>
        /// Limits the query to Gun.WarehouseId rather than taking a warehouse parameter.
        /// </summary>
        public static ConsignDto[] GetDispatchConsignments(int courierId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetDispatchConsignmentsByWarehouseAndCourier(Gun.WarehouseId, courierId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Same retry shape; null after five failures.
        /// </summary>
        public static ConsignDto[] GetPickedConsignments(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPickedConsignments(warehouseId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        public static ConsignDto[] GetCollectConsignments(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetCollectConsignments(warehouseId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Single attempt. Returns the service's result as IEnumerable, or null after a network
        /// error or a logged exception.
        /// </summary>
        public static IEnumerable<PackageDimensionDTO> GetPackageDimensions()
        {
            try
            {
                return WarehouseService.GetDimensions();
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        /// <summary>
        /// Same retry shape as the other consignment lists.
        /// </summary>
        public static ConsignDto[] GetPendingConsignments(int warehouseId)
        {
            for (int i = 0; i < MaxTry; ++i)
            {
                try
                {
                    return WarehouseService.GetPendingConsignments(warehouseId);
                }
                catch (Exception e)
                {
                    Gun.Attempt(i);
                    continue;
                }
            }
            GenericError();
            return null;
        }

        /// <summary>
        /// Single attempt with no retry: a network error shows the message, any other exception is
        /// logged, and both give null.
        /// </summary>
        public static ConsignDto[] GetPickAndPackConsignments(int warehouseId)
        {
            try
            {
                return WarehouseService.GetPickAndPackConsignments(warehouseId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        /// <summary>
        /// Same single-attempt shape, taking no parameters.
        /// </summary>
        public static CourierDTO[] GetActiveCouriers()
        {
            try
            {
                return WarehouseService.GetActiveCouriers();
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        /// <summary>
        /// Same single-attempt shape, keyed by consignmentId.
        /// </summary>
        public static CourierDTO[] GetCouriersForConsignment(int consignmentId)
        {
            try
            {
                return WarehouseService.GetCouriersForConsignment(consignmentId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        /// <summary>
        /// Dispatch runs once with no retry and sends Gun.UserId. A network error shows the message
        /// and any other exception is logged; both give null.
        /// </summary>
        public static ConsignDto[] DispatchConsignment(int consignmentId, int courierId)
        {
            try
            {
                return WarehouseService.DispatchConsignment(consignmentId, courierId,Gun.UserId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }

        /// <summary>
        /// Same single-attempt shape. Returns only ids, in the Int32[] form that
        /// GetConsignmentsForIds accepts.
        /// </summary>
        public static Int32[] DispatchConsignmentRemainingId(int consignmentId, int courierId)
        {
            try
            {
                return WarehouseService.DispatchConsignmentRemainingIds(consignmentId, courierId, Gun.UserId);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }


        /// <summary>
        /// Same single-attempt shape; the id array is passed to the service as given.
        /// </summary>
        public static ConsignDto[] GetConsignmentsForIds(Int32[] ids)
        {
            try
            {
                return WarehouseService.GetConsignmentsForIds(ids);
            }
            catch (WebException e)
            {
                GenericError();
            }
            catch (Exception e)
            {
                Logging.SaveException(e);
            }
            return null;
        }


        #endregion

        #region Reporting

        /// <summary>
        /// Only WebException is caught, so any other exception reaches the caller. True means the
        /// service call returned without throwing.
        /// </summary>
        public static Boolean UploadExceptions(PdaException[] exceptions)
        {
            try
            {
                WarehouseService.UploadExceptions(exceptions);
            }
            catch (WebException e)
            {
                GenericError();
                return false;
            }
            return true;
        }

        #endregion
    }
}
