// The operations of the replacement warehouse web service, one method for each operation of the
// proxy (Gunslinger.Vector.Warehouse) that the handheld reaches, named and typed as there. Each
// works out its answer from the data and its arguments and changes the data as its name says.
using System;
using System.Collections.Generic;
using System.Linq;
using Gunslinger.Vector;

namespace WarehouseServer
{
    public class WarehouseService
    {
        private const int Waiting = 1, Picking = 2, Picked = 3, Collected = 4, InTransit = 7, Counting = 9;
        private readonly WarehouseData _data;

        public WarehouseService(WarehouseData data)
        {
            _data = data;
            Exceptions = new List<PdaException>();
        }

        public WarehouseData Data { get { return _data; } }
        public List<PdaException> Exceptions { get; private set; }
        public string BaseUrl { get; set; }

        #region Start, login and warehouses

        public VersionDto GetVersionInfo(string application)
        {
            if (application != "Gunslinger")
                return null;
            return new VersionDto { Version = _data.Version, Url = BaseUrl + "updates/" + _data.UpdateFile };
        }

        public DateTime? MobileLogin(int userId, string pin)
        {
            var user = FindUser(userId);
            if (user == null || user.Pin != pin)
                return null;
            return DateTime.UtcNow;
        }

        public bool? GetEnforceScanningFlag(int userId)
        {
            var user = FindUser(userId);
            return user == null ? (bool?)null : user.EnforceScanning;
        }

        public WarehouseDto[] GetWarehousesForUser(int userId)
        {
            var user = FindUser(userId);
            if (user == null)
                return null;
            return _data.Warehouses.Where(w => user.Warehouses.Contains(w.Id))
                .Select(w => new WarehouseDto { WarehouseId = w.Id, Name = w.Name }).ToArray();
        }

        public LocationDto[] GetWarehouseLocations(int warehouseId)
        {
            var site = FindSite(warehouseId);
            if (site == null)
                return null;
            return site.Locations.Select(l => new LocationDto
            {
                LocationId = l.Id,
                Ref = l.Ref,
                Quantity = _data.Balances.Where(b => b.LocationId == l.Id).Sum(b => b.Quantity)
            }).ToArray();
        }

        public string GetWarehouseName(int warehouseId)
        {
            var site = FindSite(warehouseId);
            return site == null ? null : site.Name;
        }

        public int[] StockAmendAccess(GunslingerAction action)
        {
            return _data.Users.Where(u => action == GunslingerAction.CanCheckStock ? u.CanCheckStock : u.CanAddStock)
                .Select(u => u.Id).ToArray();
        }

        public void UploadExceptions(PdaException[] exceptions)
        {
            foreach (var e in exceptions ?? new PdaException[0])
            {
                Exceptions.Add(e);
                Console.WriteLine("Exception from {0} (version {1}) at {2}: {3}: {4} [{5}]", e.Username, e.Version,
                    e.TimeStamp, e.ExceptionType, e.Message, string.Join("; ", e.Data ?? new string[0]));
            }
        }

        #endregion

        #region Locations and stock

        public LocationDto DecodeLocation(string code)
        {
            int id;
            int.TryParse(code, out id);
            var location = AllLocations().FirstOrDefault(l =>
                string.Equals(l.Ref, code, StringComparison.OrdinalIgnoreCase) || (id > 0 && l.Id == id));
            return location == null ? null : LocationOf(location.Id);
        }

        public StockDto[] GetStockDetails(int clientId, string stockCode)
        {
            var stock = _data.Stock.Where(s => string.Equals(s.Code, stockCode, StringComparison.OrdinalIgnoreCase)
                                              && (clientId == 0 || s.ClientId == clientId)).Select(StockOf).ToArray();
            return stock.Length == 0 ? null : stock;
        }

        public StockDto[] GetStockDetailsById(int stockId)
        {
            var stock = _data.Stock.Where(s => s.Id == stockId).Select(StockOf).ToArray();
            return stock.Length == 0 ? null : stock;
        }

        /// <summary>The locations holding the item, less the one it is to move from, if given.</summary>
        public LocationDto[] GetStockLocation(int stockId, int fromLocationId)
        {
            return _data.Balances.Where(b => b.StockId == stockId && b.Quantity > 0 && b.LocationId != fromLocationId)
                .Select(b => LocationOf(b.LocationId, stockId)).ToArray();
        }

        public WarehouseLocationDTO GetWarehouseLocationByType(int warehouseId, WarehouseLocationType locType)
        {
            var site = FindSite(warehouseId);
            var location = site == null ? null : site.Locations.FirstOrDefault(l => l.Type == locType);
            if (location == null)
                return null;
            return new WarehouseLocationDTO
            {
                WarehouseLocationId = location.Id,
                Ref = location.Ref,
                WarehouseId = warehouseId,
                LocationTypeId = (int)location.Type
            };
        }

        public int? GetReturnLocation(int warehouseId)
        {
            var location = GetWarehouseLocationByType(warehouseId, WarehouseLocationType.ReturnsArea);
            return location == null ? (int?)null : location.WarehouseLocationId;
        }

        public int? AvailableToPickInLocation(int stockId, int locationId)
        {
            if (FindLocation(locationId) == null)
                return null;
            return Quantity(stockId, locationId);
        }

        public string CheckLocationForPicksInProgress(int locationId, int stockId)
        {
            var pick = _data.Picks.FirstOrDefault(p => p.Kind == PickKind.Pick && p.Status == Picking
                && p.Items.Any(i => i.StockId == stockId && i.Processed < i.Needed)
                && InSite(p.WarehouseId, locationId) && Quantity(stockId, locationId) > 0);
            return pick == null ? null
                : string.Format("Pick {0} is in progress for this stock in this location. Try again when it is done.", pick.Id);
        }

        public bool SetLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment)
        {
            if (quantity < 0 || !InSite(warehouseId, locationId) || FindStock(stockId) == null)
                return false;
            BalanceOf(stockId, locationId).Quantity = quantity;
            Console.WriteLine("User {0} set stock {1} in location {2} to {3}: {4}", userId, stockId, locationId, quantity, comment);
            return true;
        }

        public bool AddToLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment)
        {
            if (!InSite(warehouseId, locationId) || FindStock(stockId) == null || Quantity(stockId, locationId) + quantity < 0)
                return false;
            BalanceOf(stockId, locationId).Quantity += quantity;
            Console.WriteLine("User {0} added {3} of stock {1} to location {2}: {4}", userId, stockId, locationId, quantity, comment);
            return true;
        }

        public bool StockMovement(int userId, int fromId, int intoId, int stockId, int pdaLocQty, int pdaReqMoveQty)
        {
            return Move(stockId, fromId, intoId, pdaReqMoveQty);
        }

        #endregion

        #region Picks

        public PickDto[] GetUsersAvailablePicksB(int warehouseId, int userId, bool includeShortages, out int[] shortPicks)
        {
            var picks = Open(PickKind.Pick, warehouseId).Where(p => p.ConsignmentId == 0 && (p.HolderId == 0 || p.HolderId == userId)).ToList();
            shortPicks = includeShortages
                ? picks.Where(p => p.Items.Any(i => i.Needed - i.Processed > HeldInSite(p.WarehouseId, i.StockId))).Select(p => p.Id).ToArray()
                : new int[0];
            return picks.Select(p => PickOf(p, false)).ToArray();
        }

        public PickDto GetPickDetailsA(int pickId, bool includeShortage)
        {
            var pick = FindPick(pickId);
            return pick == null ? null : PickOf(pick, true);
        }

        public int SetPickStatusDataNew(int pickId, int userId, int status, int extra, bool isBoxes)
        {
            return SetStatus(FindPick(pickId), userId, status);
        }

        public int SetDeliveryPickStatus(int id, int userId, int status, int typeId)
        {
            return SetStatus(FindPick(id), userId, status);
        }

        public int SetReturnPickStatus(int id, int userId, int status, int typeId)
        {
            return SetStatus(FindPick(id), userId, status);
        }

        public int SetReturnCountStatus(int id, int userId, int status)
        {
            return SetStatus(FindPick(id), userId, status);
        }

        public PickDto[] GetAvailablePuttingAway_V2(int warehouseId)
        {
            return Open(PickKind.PutAway, warehouseId).Select(p => PickOf(p, false)).ToArray();
        }

        /// <summary>Van returns and cancelled picks.</summary>
        public PickDto[] GetVanReturns(int warehouseId)
        {
            return Open(PickKind.Return, warehouseId).Select(p => PickOf(p, false)).ToArray();
        }

        /// <summary>A normal pick's items, with the storage locations of its warehouse that hold each.</summary>
        public StockDto[] GetPickStock(int pickId)
        {
            var pick = FindPick(pickId);
            if (pick == null)
                return null;
            var site = FindSite(pick.WarehouseId);
            return pick.Items.Select(i =>
            {
                var stock = ItemOf(i);
                stock.Locations = site.Locations.Where(l => l.Type == WarehouseLocationType.Storage && Quantity(i.StockId, l.Id) > 0)
                    .Select(l => LocationOf(l.Id, i.StockId)).ToArray();
                return stock;
            }).ToArray();
        }

        public StockDto[] GetPickAwayStock(int stockDeliveryId, int userId)
        {
            return ItemsWhereTheyLie(stockDeliveryId);
        }

        public StockDto[] GetReturnStock(int pickId, int userId)
        {
            return ItemsWhereTheyLie(pickId);
        }

        public StockDto[] GetCollectStock(int pickId)
        {
            return ItemsWhereTheyLie(pickId);
        }

        public StockDto[] GetReturnCountStock(int pickId, int userId)
        {
            return ItemsWhereTheyLie(pickId);
        }

        /// <summary>
        /// Takes the quantity off the location and adds it to the item's Processed, while the
        /// pick is the user's and the counts the handheld had are still the server's.
        /// </summary>
        public bool ProcessPickedStockItem(int pickId, int userId, int stockId, int locationId, int warehouseId, int totalRequired, int pdaPickedQty, int pdaRequestingQty)
        {
            var pick = FindPick(pickId);
            var item = ItemOf(pick, stockId);
            if (item == null || !HeldBy(pick, userId) || item.Processed != pdaPickedQty || item.Needed != totalRequired
                || pdaRequestingQty <= 0 || pdaRequestingQty > item.Needed - item.Processed
                || pdaRequestingQty > Quantity(stockId, locationId))
                return false;
            BalanceOf(stockId, locationId).Quantity -= pdaRequestingQty;
            item.Processed += pdaRequestingQty;
            return true;
        }

        public bool ProcessPuttingAway(int userId, int fromId, int intoId, int stockId, int quantity, int stockDeliveryId)
        {
            return MoveItem(FindPick(stockDeliveryId), userId, stockId, fromId, intoId, quantity);
        }

        public bool ProcessReturns(int userId, int fromId, int intoId, int stockId, int quantity, int pickId)
        {
            return MoveItem(FindPick(pickId), userId, stockId, fromId, intoId, quantity);
        }

        /// <summary>Answers what is still to move, or -1 when refused.</summary>
        public int ProcessReturnMove(int userId, int pickId, int stockId, int locFrom, int locInto, int expected, int quantity)
        {
            var pick = FindPick(pickId);
            var item = ItemOf(pick, stockId);
            if (item == null || item.Needed - item.Processed != expected || !MoveItem(pick, userId, stockId, locFrom, locInto, quantity))
                return -1;
            return item.Needed - item.Processed;
        }

        public SelectionDto[] GetPickPackageConfigurations()
        {
            return _data.Packages.Select(SelectionOf).ToArray();
        }

        public PackageDimensionDTO[] GetDimensions()
        {
            return _data.PackageSizes.Select(s => new PackageDimensionDTO
            {
                Id = s.Id,
                TypeId = s.TypeId,
                Length = s.Length,
                Width = s.Width,
                Height = s.Height
            }).ToArray();
        }

        /// <summary>The package the pick was last given, if any (Frequency 0 when none).</summary>
        public DimensionDto SuggestedPickDimensions(int pickListId)
        {
            var pick = FindPick(pickListId);
            if (pick == null)
                return null;
            return Dimensions(new[] { pick });
        }

        /// <summary>
        /// Completes a pick with its package. When every pick of its consignment is picked, the
        /// consignment is picked too.
        /// </summary>
        public bool CompletePick_V2(int userId, int pickListId, PackageType packageType, decimal weight, int length, int width, int height, int quantity, out string message)
        {
            var pick = FindPick(pickListId);
            message = string.Empty;
            if (pick == null || !HeldBy(pick, userId) || pick.Status == Picked)
            {
                message = string.Format("Pick {0} is not in progress for you.", pickListId);
                return false;
            }
            pick.Status = Picked;
            pick.PackageType = packageType;
            pick.Weight = weight;
            pick.Length = length;
            pick.Width = width;
            pick.Height = height;
            pick.Quantity = quantity;
            var consignment = FindConsignment(pick.ConsignmentId);
            if (consignment != null && PicksOf(consignment).All(p => p.Status == Picked))
                consignment.Status = (int)Gunslinger.ConsignmentStatuses.Picked;
            return true;
        }

        public PrintDeliveryLabelResult PrintDeliveryLabel(int pickListId, int pickerUserId)
        {
            var pick = FindPick(pickListId);
            if (pick == null || pick.Status != Picked)
                return new PrintDeliveryLabelResult { Response = PrintLabelResponse.Error };
            var consignment = FindConsignment(pick.ConsignmentId);
            var response = pick.LabelPrinted ? PrintLabelResponse.LabelAlreadyPrinted : PrintLabelResponse.Success;
            pick.LabelPrinted = true;
            return new PrintDeliveryLabelResult
            {
                Response = response,
                ConsignmentReference = consignment == null ? "PL" + pick.Id : consignment.Reference
            };
        }

        #endregion

        #region Return counts and collections

        public PickDto[] GetAvailableReturnCounts(int? warehouseId)
        {
            return Open(PickKind.ReturnCount, warehouseId ?? 0).Select(p => PickOf(p, false)).ToArray();
        }

        /// <summary>Records each item's count; the count is then done and leaves the list.</summary>
        public bool ProcessReturnStockCount(StockDto[] stock, int pickId, int userId, int warehouseId)
        {
            var pick = FindPick(pickId);
            if (pick == null || pick.Kind != PickKind.ReturnCount || !HeldBy(pick, userId))
                return false;
            foreach (var counted in stock ?? new StockDto[0])
            {
                var item = ItemOf(pick, counted.StockId);
                if (item != null)
                    item.Counted = counted.Processed;
            }
            pick.Status = Picked;
            return true;
        }

        public PickDto[] GetAvailableCollectionsA(int warehouseId)
        {
            return Open(PickKind.Collection, warehouseId).Select(p => PickOf(p, false)).ToArray();
        }

        public string ProcessCollection(int pickId, int userId, byte[] signature)
        {
            var pick = FindPick(pickId);
            if (pick == null || pick.Kind != PickKind.Collection || pick.Status == Collected)
                return string.Format("Collection {0} has already been processed!", pickId);
            pick.Status = Collected;
            pick.HolderId = userId;
            pick.Signature = signature;
            return string.Empty;
        }

        #endregion

        #region Consignments

        public ConsignDto[] GetPendingConsignments(int warehouseId)
        {
            return Consignments(c => c.WarehouseId == warehouseId && c.Status == 1 && !c.PickAndPack);
        }

        public ConsignDto[] GetPickAndPackConsignments(int warehouseId)
        {
            return Consignments(c => c.WarehouseId == warehouseId && c.Status == 1 && c.PickAndPack);
        }

        public ConsignDto[] GetPickedConsignments(int warehouseId)
        {
            return Consignments(c => c.WarehouseId == warehouseId && c.Status == 2 && !c.ForCollection);
        }

        public ConsignDto[] GetCollectConsignments(int warehouseId)
        {
            return Consignments(c => c.WarehouseId == warehouseId && c.Status == 2 && c.ForCollection);
        }

        public ConsignDto[] GetDispatchConsignmentsByWarehouseAndCourier(int warehouseId, int courierId)
        {
            return Consignments(c => c.WarehouseId == warehouseId && c.Status == 3 && c.CourierId == courierId);
        }

        public ConsignDto[] GetConsignmentsForIds(int[] ids)
        {
            return Consignments(c => ids != null && ids.Contains(c.Id));
        }

        public CourierDTO[] GetActiveCouriers()
        {
            return _data.Couriers.Where(c => !c.IsRetired)
                .Select(c => new CourierDTO { Id = c.Id, Ref = c.Ref, Description = c.Description }).ToArray();
        }

        /// <summary>The id of the configured consignment of that courier with this reference, or -1.</summary>
        public int DecodeBarcode(string barcode, BarcodeType barType, int relatedId)
        {
            var consignment = _data.Consignments.FirstOrDefault(c => c.Status == 3 && c.CourierId == relatedId
                && string.Equals(c.Reference, barcode, StringComparison.OrdinalIgnoreCase));
            return consignment == null ? -1 : consignment.Id;
        }

        /// <summary>Dispatches the consignment and answers the ids still waiting for the courier.</summary>
        public int[] DispatchConsignmentRemainingIds(int consignmentId, int courierId, int userId)
        {
            var consignment = FindConsignment(consignmentId);
            if (consignment == null || consignment.Status != 3 || consignment.CourierId != courierId)
                return null;
            consignment.Status = 4;
            consignment.Dispatched = DateTime.Now;
            return _data.Consignments.Where(c => c.WarehouseId == consignment.WarehouseId && c.Status == 3 && c.CourierId == courierId)
                .Select(c => c.Id).ToArray();
        }

        /// <summary>All the consignment's picks, or only those still to pick; with their items if asked.</summary>
        public PickDto[] GetPicksByConsignment(int consignmentId, bool includeAll, bool includeStock)
        {
            var consignment = FindConsignment(consignmentId);
            if (consignment == null)
                return null;
            return PicksOf(consignment).Where(p => includeAll || p.Status != Picked).Select(p => PickOf(p, includeStock)).ToArray();
        }

        /// <summary>From its picks' packages: their weights and quantities added, the largest sides.</summary>
        public DimensionDto SuggestedConsignmentDimensions(int consignmentId)
        {
            var consignment = FindConsignment(consignmentId);
            return consignment == null ? null : Dimensions(PicksOf(consignment));
        }

        /// <summary>Suggests the first option, of any active courier, that takes the weight.</summary>
        public bool SuggestedConsignmentCourier(int consignmentId, decimal weight, int length, int width, int height, out SelectionDto[] couriers, out SelectionDto[] options, out int courierId, out int optionId, out string message)
        {
            couriers = _data.Couriers.Where(c => !c.IsRetired)
                .Select(c => new SelectionDto { Id = c.Id, DisplayName = c.Description }).ToArray();
            var active = couriers.Select(c => c.Id).ToList();
            var option = _data.CourierOptions.FirstOrDefault(o => active.Contains(o.CourierId) && weight <= o.MaxWeight);
            message = string.Empty;
            courierId = optionId = 0;
            options = null;
            if (option == null)
            {
                message = string.Format("No courier takes a consignment of {0} kg.", weight);
                return false;
            }
            courierId = option.CourierId;
            optionId = option.Id;
            options = GetCourierConfigurations(courierId);
            return true;
        }

        public SelectionDto[] GetCourierConfigurations(int courierId)
        {
            return _data.CourierOptions.Where(o => o.CourierId == courierId).Select(SelectionOf).ToArray();
        }

        /// <summary>
        /// Nil when refused; when validating, a warning if the option does not take the weight;
        /// otherwise the consignment is configured and the answer is empty.
        /// </summary>
        public string ConfigureConsignment(int userId, int consignmentId, int courierId, int packageConfigId, decimal weight, int length, int width, int height, int quantity, bool validate)
        {
            var consignment = FindConsignment(consignmentId);
            var option = _data.CourierOptions.FirstOrDefault(o => o.Id == packageConfigId && o.CourierId == courierId);
            if (consignment == null || consignment.Status != 2 || option == null || quantity <= 0)
                return null;
            if (validate && weight > option.MaxWeight)
                return string.Format("{0} takes up to {1} kg.", option.Name, option.MaxWeight);
            consignment.Status = 3;
            consignment.CourierId = courierId;
            consignment.OptionId = packageConfigId;
            consignment.Weight = weight;
            consignment.Length = length;
            consignment.Width = width;
            consignment.Height = height;
            consignment.Quantity = quantity;
            return string.Empty;
        }

        public PrintDeliveryLabelResult PrintConsignmentLabel(int consignmentId, int pickerUserId)
        {
            var consignment = FindConsignment(consignmentId);
            if (consignment == null || consignment.Status != 3)
                return new PrintDeliveryLabelResult { Response = PrintLabelResponse.Error };
            return new PrintDeliveryLabelResult { Response = PrintLabelResponse.Success, ConsignmentReference = consignment.Reference };
        }

        public string ProcessConsignmentCollection(int consignmentId, int userId, byte[] signature)
        {
            var consignment = FindConsignment(consignmentId);
            if (consignment == null || !consignment.ForCollection || consignment.Status != 2)
                return string.Format("Consignment {0} is not waiting for collection!", consignmentId);
            consignment.Status = 4;
            consignment.Dispatched = DateTime.Now;
            consignment.Signature = signature;
            return string.Empty;
        }

        #endregion

        #region Helpers

        private User FindUser(int id)
        {
            return _data.Users.FirstOrDefault(u => u.Id == id);
        }

        private Site FindSite(int id)
        {
            return _data.Warehouses.FirstOrDefault(w => w.Id == id);
        }

        private IEnumerable<Location> AllLocations()
        {
            return _data.Warehouses.SelectMany(w => w.Locations);
        }

        private Location FindLocation(int id)
        {
            return AllLocations().FirstOrDefault(l => l.Id == id);
        }

        private Stock FindStock(int id)
        {
            return _data.Stock.FirstOrDefault(s => s.Id == id);
        }

        private Pick FindPick(int id)
        {
            return _data.Picks.FirstOrDefault(p => p.Id == id);
        }

        private Consignment FindConsignment(int id)
        {
            return _data.Consignments.FirstOrDefault(c => c.Id == id);
        }

        private static PickItem ItemOf(Pick pick, int stockId)
        {
            return pick == null ? null : pick.Items.FirstOrDefault(i => i.StockId == stockId);
        }

        private bool InSite(int warehouseId, int locationId)
        {
            var site = FindSite(warehouseId);
            return site != null && site.Locations.Any(l => l.Id == locationId);
        }

        /// <summary>How many of the item the warehouse holds in all its locations.</summary>
        private int HeldInSite(int warehouseId, int stockId)
        {
            var site = FindSite(warehouseId);
            return site.Locations.Sum(l => Quantity(stockId, l.Id));
        }

        private int Quantity(int stockId, int locationId)
        {
            var balance = _data.Balances.FirstOrDefault(b => b.StockId == stockId && b.LocationId == locationId);
            return balance == null ? 0 : balance.Quantity;
        }

        private Balance BalanceOf(int stockId, int locationId)
        {
            var balance = _data.Balances.FirstOrDefault(b => b.StockId == stockId && b.LocationId == locationId);
            if (balance == null)
            {
                balance = new Balance { StockId = stockId, LocationId = locationId };
                _data.Balances.Add(balance);
            }
            return balance;
        }

        /// <summary>Moves stock between two known locations, if the first holds enough.</summary>
        private bool Move(int stockId, int fromId, int intoId, int quantity)
        {
            if (quantity <= 0 || fromId == intoId || FindLocation(fromId) == null || FindLocation(intoId) == null
                || FindStock(stockId) == null || Quantity(stockId, fromId) < quantity)
                return false;
            BalanceOf(stockId, fromId).Quantity -= quantity;
            BalanceOf(stockId, intoId).Quantity += quantity;
            return true;
        }

        /// <summary>Moves an item of the user's put-away or return, no more than is still to move.</summary>
        private bool MoveItem(Pick pick, int userId, int stockId, int fromId, int intoId, int quantity)
        {
            var item = ItemOf(pick, stockId);
            if (item == null || !HeldBy(pick, userId) || quantity > item.Needed - item.Processed
                || !Move(stockId, fromId, intoId, quantity))
                return false;
            item.Processed += quantity;
            if (item.LocationId == fromId && Quantity(stockId, fromId) == 0)
                item.LocationId = intoId;
            return true;
        }

        private static bool HeldBy(Pick pick, int userId)
        {
            return pick.HolderId == 0 || pick.HolderId == userId;
        }

        /// <summary>
        /// A job another user holds, or one already done, is refused (-1). Status 2 or 9 claims
        /// the job for the user, 1 or 7 releases it; the answer is the new status.
        /// </summary>
        private static int SetStatus(Pick pick, int userId, int status)
        {
            if (pick == null || !HeldBy(pick, userId) || pick.Status == Collected || (pick.Status == Picked && status != Picked))
                return -1;
            pick.Status = status;
            pick.HolderId = status == Waiting || status == InTransit ? 0 : userId;
            return status;
        }

        /// <summary>The jobs of a kind in a warehouse that are not done.</summary>
        private IEnumerable<Pick> Open(PickKind kind, int warehouseId)
        {
            return _data.Picks.Where(p => p.Kind == kind && p.WarehouseId == warehouseId
                && (p.Status == Waiting || p.Status == Picking || p.Status == InTransit || p.Status == Counting));
        }

        private IEnumerable<Pick> PicksOf(Consignment consignment)
        {
            return _data.Picks.Where(p => p.ConsignmentId == consignment.Id);
        }

        private static DimensionDto Dimensions(IEnumerable<Pick> picks)
        {
            var packed = picks.Where(p => p.Quantity > 0).ToList();
            return new DimensionDto
            {
                Frequency = packed.Count,
                Weight = packed.Sum(p => p.Weight),
                Length = packed.Select(p => p.Length).DefaultIfEmpty().Max(),
                Width = packed.Select(p => p.Width).DefaultIfEmpty().Max(),
                Height = packed.Select(p => p.Height).DefaultIfEmpty().Max(),
                Quantity = packed.Sum(p => p.Quantity)
            };
        }

        private StockDto[] ItemsWhereTheyLie(int pickId)
        {
            var pick = FindPick(pickId);
            if (pick == null)
                return null;
            return pick.Items.Select(i =>
            {
                var stock = ItemOf(i);
                stock.Locations = new[] { LocationOf(i.LocationId, i.StockId) };
                return stock;
            }).ToArray();
        }

        private ConsignDto[] Consignments(Func<Consignment, bool> which)
        {
            return _data.Consignments.Where(which).Select(c => new ConsignDto
            {
                Id = c.Id,
                Reference = c.Reference,
                CourierId = c.CourierId == 0 ? (int?)null : c.CourierId,
                DispatchedDate = c.Status == 4 ? c.Dispatched : (DateTime?)null,
                Picks = PicksOf(c).Select(p => PickOf(p, false)).ToArray(),
                PickListServiceLevelId = c.ServiceLevel,
                RequiredDate = c.Required,
                CreatedDate = c.Created,
                StatusId = c.Status,
                ContactName = c.ContactName,
                CreatorName = c.CreatorName
            }).ToArray();
        }

        private PickDto PickOf(Pick pick, bool withItems)
        {
            return new PickDto
            {
                ActivityId = pick.Id,
                TypeId = pick.Type,
                StatusId = pick.Status,
                WarehouseId = pick.WarehouseId,
                Created = pick.Created == DateTime.MinValue ? (DateTime?)null : pick.Created,
                Deadline = pick.Deadline == DateTime.MinValue ? (DateTime?)null : pick.Deadline,
                Narrative = pick.Narrative,
                IsCancel = pick.IsCancel,
                Instructions = pick.Instructions,
                Items = withItems ? pick.Items.Select(i => DetailOf(pick, i)).ToArray() : null
            };
        }

        private StockDto DetailOf(Pick pick, PickItem item)
        {
            var stock = ItemOf(item);
            var here = HeldInSite(pick.WarehouseId, item.StockId);
            stock.RequiredFromWarehouse = item.Needed - item.Processed;
            stock.AvailableThisWarehouse = here;
            stock.AvailableOtherWarehouse = _data.Balances.Where(b => b.StockId == item.StockId).Sum(b => b.Quantity) - here;
            return stock;
        }

        private StockDto ItemOf(PickItem item)
        {
            var stock = StockOf(FindStock(item.StockId));
            stock.Needed = item.Needed;
            stock.Processed = item.Processed;
            return stock;
        }

        private static StockDto StockOf(Stock stock)
        {
            return new StockDto
            {
                StockId = stock.Id,
                ClientId = stock.ClientId,
                StockCode = stock.Code,
                Description = stock.Description
            };
        }

        /// <summary>A location with the quantity of an item in it (or of all stock when no item is given).</summary>
        private LocationDto LocationOf(int locationId, int stockId = 0)
        {
            var location = FindLocation(locationId);
            return new LocationDto
            {
                LocationId = locationId,
                Ref = location == null ? locationId.ToString() : location.Ref,
                Quantity = stockId == 0
                    ? _data.Balances.Where(b => b.LocationId == locationId).Sum(b => b.Quantity)
                    : Quantity(stockId, locationId)
            };
        }

        private static SelectionDto SelectionOf(Option option)
        {
            return new SelectionDto
            {
                Id = option.Id,
                DisplayName = option.Name,
                RelatedValue = option.CourierId == 0 ? (int?)null : option.CourierId
            };
        }

        #endregion
    }
}
