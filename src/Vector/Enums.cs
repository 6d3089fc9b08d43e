/*
 * Enumerations marked for XML serialization under one shared XML namespace, so each value is
 * written by its member name. All but UserCategories take implicit values counted from zero in
 * declaration order. UserCategories is a flags set with explicit powers of two.
 */
using System;

namespace Gunslinger.Vector
{
    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum PickListType
    {
        /// <summary>
        /// Values follow declaration order, so Post is 0 and LockerDelivery is 19. Inserting a
        /// member shifts every number after it, while the XML text, which uses names, stays the
        /// same.
        /// </summary>
        Post,
        VanCollect,
        WarehouseToWarehouse,
        VanRemoteCall,
        VanDelivery,
        TransferToVan,
        CollectionFromVan,
        ContainerDelivery,
        ContainerPick,
        VanTransferPick,
        ReturnFromVan,
        RemoteReturnFromVan,
        DeliveryOnly,
        DeliveryInstall,
        VanToVan,
        AddressDelivery,
        VanToContainer,
        ContainerToVan,
        PuttingAway,
        LockerDelivery
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum WarehouseLocationType
    {
        GoodsIn,
        Storage,
        GoodsOut,
        Van,
        Container,
        Quarantine,
        RegionalManagerVan,
        HeavyRepairVan,
        PseudoLocation,
        Courier,
        ReturnsArea
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    [Flags]
    public enum UserCategories
    {
        /// <summary>
        /// None holds bit 1 rather than 0, so it combines like the other members. Field | Office is
        /// 6 and None | Warehouse is 9, while a zero value matches no named member.
        /// </summary>
        None = 1,
        Field = 2,
        Office = 4,
        Warehouse = 8,
        Client = 16,
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum BarcodeType
    {
        /// <summary>
        /// Any is 0, so an unset BarcodeType reads as Any.
        /// </summary>
        Any,
        Consignment
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum PackageType
    {
        Box,
        Pallet,
        Envelope,
        Tube
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum GunslingerAction
    {
        CanCheckStock,
        CanAddStock
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum PrintLabelResponse
    {
        /// <summary>
        /// By position Error is 0 and Success is 10, so a default-initialised value reads as Error.
        /// </summary>
        Error,
        LabelAlreadyPrinted,
        NoCourierForThisWeight,
        InvalidValue,
        ErrorCreatingLabel,
        ErrorConfirmingLabel,
        ErrorPrintingLabel,
        NoAddressFound,
        NoPrinterForWarehouse,
        NoLabelRequiredForThisPickType,
        Success,
        PrintingDisabled,
        PrintingRequested,
        PostcodeNotFound,
        ValidationFailed,
        ConsignmentAlreadyExistsWithCourier
    }

    /// <remarks/>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vector.portal.example/")]
    public enum ClientPortalFiles
    {
        Logo, BackgroundImage
    }
}
