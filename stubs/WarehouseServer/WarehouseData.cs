// The state of the replacement warehouse web service, loaded from an XML data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Gunslinger.Vector;

namespace WarehouseServer
{
    public class WarehouseData
    {
        /// <summary>The newest version of Gunslinger (Major * 100 + Minor) and its file in updates/.</summary>
        [XmlAttribute] public int Version;
        [XmlAttribute] public string UpdateFile;
        public List<User> Users = new List<User>();
        public List<Site> Warehouses = new List<Site>();
        public List<Stock> Stock = new List<Stock>();
        public List<Balance> Balances = new List<Balance>();
        public List<Pick> Picks = new List<Pick>();
        public List<Consignment> Consignments = new List<Consignment>();
        public List<Courier> Couriers = new List<Courier>();
        public List<Option> CourierOptions = new List<Option>();
        public List<Option> Packages = new List<Option>();
        public List<PackageSize> PackageSizes = new List<PackageSize>();

        public static WarehouseData Load(string path)
        {
            using (var reader = File.OpenRead(path))
                return (WarehouseData)new XmlSerializer(typeof(WarehouseData)).Deserialize(reader);
        }
    }

    public class User
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Pin;
        [XmlAttribute] public int[] Warehouses;
        [XmlAttribute] public bool EnforceScanning;
        [XmlAttribute] public bool CanCheckStock;
        [XmlAttribute] public bool CanAddStock;
    }

    public class Site
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name;
        public List<Location> Locations = new List<Location>();
    }

    public class Location
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Ref;
        [XmlAttribute] public WarehouseLocationType Type;
    }

    public class Stock
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public int ClientId;
        [XmlAttribute] public string Code;
        [XmlAttribute] public string Description;
    }

    public class Balance
    {
        [XmlAttribute] public int StockId;
        [XmlAttribute] public int LocationId;
        [XmlAttribute] public int Quantity;
    }

    public enum PickKind
    {
        Pick,
        PutAway,
        Return,
        Collection,
        ReturnCount
    }

    public class Pick
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public PickKind Kind;
        [XmlAttribute] public PickListType Type;
        [XmlAttribute] public int Status = 1;
        [XmlAttribute] public int WarehouseId;
        [XmlAttribute] public int HolderId;
        [XmlAttribute] public bool IsCancel;
        [XmlAttribute] public int ConsignmentId;
        [XmlAttribute] public string Narrative;
        [XmlAttribute] public string Instructions;
        [XmlAttribute] public DateTime Created;
        [XmlAttribute] public DateTime Deadline;
        [XmlAttribute] public PackageType PackageType;
        [XmlAttribute] public decimal Weight;
        [XmlAttribute] public int Length, Width, Height, Quantity;
        [XmlAttribute] public bool LabelPrinted;
        public byte[] Signature;
        public List<PickItem> Items = new List<PickItem>();
    }

    public class PickItem
    {
        [XmlAttribute] public int StockId;
        /// <summary>Where the item lies for a put-away, return or collection.</summary>
        [XmlAttribute] public int LocationId;
        [XmlAttribute] public int Needed;
        [XmlAttribute] public int Processed;
        [XmlAttribute] public int Counted;
    }

    public class Consignment
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Reference;
        [XmlAttribute] public int Status = 1;
        [XmlAttribute] public int WarehouseId;
        [XmlAttribute] public bool PickAndPack;
        [XmlAttribute] public bool ForCollection;
        [XmlAttribute] public int CourierId;
        [XmlAttribute] public int OptionId;
        [XmlAttribute] public int ServiceLevel = 1;
        [XmlAttribute] public string ContactName;
        [XmlAttribute] public string CreatorName;
        [XmlAttribute] public DateTime Created;
        [XmlAttribute] public DateTime Required;
        [XmlAttribute] public decimal Weight;
        [XmlAttribute] public int Length, Width, Height, Quantity;
        [XmlAttribute] public DateTime Dispatched;
        public byte[] Signature;
    }

    public class Courier
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Ref;
        [XmlAttribute] public string Description;
        [XmlAttribute] public bool IsRetired;
    }

    /// <summary>A courier's option (CourierId set, up to MaxWeight kg) or a package type.</summary>
    public class Option
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name;
        [XmlAttribute] public int CourierId;
        [XmlAttribute] public decimal MaxWeight;
    }

    public class PackageSize
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public int TypeId;
        [XmlAttribute] public int Length, Width, Height;
    }
}
