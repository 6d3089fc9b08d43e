/*
 * An in-memory, process-wide cache of lookups held in static collections, each created on its
 * first add and all dropped together by Clear. Keyed adders overwrite an existing entry. The stock
 * and warehouse-location lists keep the first entry per id and trim their oldest entries beyond
 * 500, while courier configurations are deduplicated on the pair of id and related value with no
 * size limit. Getters return null, default or an empty array when a cache was never filled or has
 * been cleared. Most adders log failures together with Gun.UserId instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger
{
    public static class CacheManager
    {
        /// <summary>
        /// Applies only to the stock and warehouse-location lists. The dictionaries and the courier
        /// list grow without limit.
        /// </summary>
        private const int MaxCacheSize = 500;

        /// <summary>
        /// The list the caller passes in is stored as is, so later changes the caller makes to it
        /// show up in the cache.
        /// </summary>
        private static Dictionary<GunslingerAction, List<int>> _amend;
        private static Dictionary<string, LocationDto> _decode;
        private static Dictionary<int, string> _names;
        /// <summary>
        /// An untyped store read back through GetObject&lt;T&gt;, which casts to the requested
        /// type.
        /// </summary>
        private static Dictionary<string, object> _objects;
        /// <summary>
        /// A null value is a cached answer of no return location. GetReturnLocation also yields
        /// null for an unknown warehouse, so callers can't tell the two cases apart.
        /// </summary>
        private static Dictionary<int, int?> _returns;

        private static List<SelectionDto> _courier;
        private static List<WarehouseLocationDTO> _locations;
        private static List<StockDto> _stock;

        public static void AddCourierConfigurations(IEnumerable<SelectionDto> array)
        {
            try
            {
                if (_courier == null)
                    _courier = new List<SelectionDto>();

                foreach (var dto in array)
                {
                    // A dto is skipped only when an entry has both the same Id and the same
                    // RelatedValue, so the same Id under another related value is added. A null
                    // array throws inside the try and is logged.
                    if (_courier.All(c => c.Id != dto.Id || c.RelatedValue != dto.RelatedValue))
                        _courier.Add(dto);
                }
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading courier configurations!", Gun.UserId.ToString() });
            }
        }

        public static void AddDecodeLocation(string code, LocationDto location)
        {
            try
            {
                if (_decode == null)
                    _decode = new Dictionary<string, LocationDto>();

                // A null code makes ContainsKey throw, and that is logged rather than raised.
                if (_decode.ContainsKey(code))
                    _decode[code] = location;
                else
                    _decode.Add(code, location);
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading decoded location!", Gun.UserId.ToString() });
            }
        }

        public static void AddObject(string key, object o)
        {
            try
            {
                if (_objects == null)
                    _objects = new Dictionary<string, object>();

                // The placeholder is replaced by the indexer just below, so the net effect is
                // insert-or-overwrite.
                if (!_objects.ContainsKey(key))
                    _objects.Add(key, new object());
                _objects[key] = o;
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading cache object!", Gun.UserId.ToString() });
            }
        }

        public static void AddReturnLocation(int warehouseId, int? locationId)
        {
            try
            {
                if (_returns == null)
                    _returns = new Dictionary<int, int?>();

                if (_returns.ContainsKey(warehouseId))
                    _returns[warehouseId] = locationId;
                else
                    _returns.Add(warehouseId, locationId);
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading returns cache!", Gun.UserId.ToString() });
            }
        }

        public static void AddStock(StockDto stock)
        {
            try
            {
                if (_stock == null)
                    _stock = new List<StockDto>();

                // A stock id already present keeps its first cached copy, and a newer dto for it
                // is ignored rather than replacing it.
                if (_stock.All(s => s.StockId != stock.StockId))
                    _stock.Add(stock);

                // Removing index 0 drops the earliest-added entries first, so the list is a
                // first-in, first-out window of 500: the 501st distinct stock evicts the first.
                while (_stock.Count > MaxCacheSize)
                    _stock.RemoveAt(0);
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading stock cache!", Gun.UserId.ToString() });
            }
        }

        public static void AddStockAmendList(GunslingerAction action, List<int> list)
        {
            try
            {
                if (_amend == null)
                    _amend = new Dictionary<GunslingerAction, List<int>>();

                if (_amend.ContainsKey(action))
                    _amend[action] = list;
                else
                    _amend.Add(action, list);
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error loading stock amend cache!", Gun.UserId.ToString() });
            }
        }

        /// <summary>
        /// Unlike the other adders, this method and AddWarehouseName have no try/catch, so
        /// exceptions reach the caller.
        /// </summary>
        public static void AddWarehouseLocation(WarehouseLocationDTO dto)
        {
            if (_locations == null)
                _locations = new List<WarehouseLocationDTO>();

            // The same rules as AddStock apply: the first copy per WarehouseLocationId wins, and
            // the oldest entries go first once past 500.
            if (_locations.All(l => l.WarehouseLocationId != dto.WarehouseLocationId))
                _locations.Add(dto);

            while (_locations.Count > MaxCacheSize)
                _locations.RemoveAt(0);
        }

        public static void AddWarehouseName(int warehouseId, string warehouseName)
        {
            if (_names == null)
                _names = new Dictionary<int, string>();

            if (_names.ContainsKey(warehouseId))
                _names[warehouseId] = warehouseName;
            else
                _names.Add(warehouseId, warehouseName);
        }

        /// <summary>
        /// Each adder rebuilds its collection on its next call.
        /// </summary>
        public static void Clear()
        {
            _amend = null;
            _courier = null;
            _decode = null;
            _locations = null;
            _names = null;
            _objects = null;
            _returns = null;
            _stock = null;
        }

        /// <summary>
        /// Only configurations whose RelatedValue is set and equals courierId match. If the query
        /// throws, the result is null rather than an empty array.
        /// </summary>
        public static SelectionDto[] GetCourierConfigurations(int courierId)
        {
            try
            {
                if (_courier == null)
                    return new SelectionDto[0];

                return _courier.Where(c => c.RelatedValue == courierId && c.RelatedValue.HasValue).ToArray();
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error retrieving cached courier configurations!", Gun.UserId.ToString() });
                return null;
            }
        }

        public static LocationDto GetDecodedLocation(string code)
        {
            try
            {
                if (_decode == null || !_decode.ContainsKey(code))
                    return null;
                return _decode[code];
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error retrieving cached decoded location!", Gun.UserId.ToString() });
                return null;
            }
        }

        public static int? GetReturnLocation(int warehouseId)
        {
            if (_returns == null || !_returns.ContainsKey(warehouseId))
                return null;
            return _returns[warehouseId];
        }

        /// <summary>
        /// AddStock keeps stock ids unique, so the array holds at most one element.
        /// </summary>
        public static StockDto[] GetStockById(int stockId)
        {
            if (_stock == null)
                return new StockDto[0];

            return _stock.Where(s => s.StockId == stockId).ToArray();
        }

        /// <summary>
        /// The code comparison is case-sensitive ordinal equality, and several cached items may
        /// share a client and code.
        /// </summary>
        public static StockDto[] GetStockByCode(int clientId, string code)
        {
            if (_stock == null)
                return new StockDto[0];

            return _stock.Where(s => s.ClientId == clientId && s.StockCode == code).ToArray();
        }

        public static List<int> GetStockAmendList(GunslingerAction action)
        {
            if (_amend == null || !_amend.ContainsKey(action))
                return null;
            return _amend[action];
        }

        /// <summary>
        /// A stored value of another type makes the cast throw, which is logged and becomes
        /// default(T). A missing key gives the same default, so the two look alike.
        /// </summary>
        public static T GetObject<T>(string key)
        {
            try
            {
                if (_objects != null && _objects.ContainsKey(key))
                    return (T)_objects[key];
                return default(T);
            }
            catch (System.Exception exception)
            {
                Logging.SaveException(exception, new[] { "Error retrieving cache object!", Gun.UserId.ToString() });
                return default(T);
            }
        }

        /// <summary>
        /// SingleOrDefault throws when two cached locations share both warehouse and type, and with
        /// no catch here that exception reaches the caller.
        /// </summary>
        public static WarehouseLocationDTO GetWarehouseLocationByType(int warehouseId, int typeId)
        {
            if (_locations == null)
                return null;
            return _locations.SingleOrDefault(l => l.WarehouseId == warehouseId && l.LocationTypeId == typeId);
        }

        public static string GetWarehouseName(int warehouseId)
        {
            if (_names == null || !_names.ContainsKey(warehouseId))
                return null;
            return _names[warehouseId];
        }
    }
}
