/*
 * Plain records that the handheld and the service exchange as XML, each a set of read-write
 * properties over private fields with no logic of their own. The XmlType attribute puts every
 * record in the service's XML namespace, so serialized elements carry that namespace, and
 * DebuggerStepThrough makes the debugger step over the accessors. StockMovement reads LocationId,
 * Ref and Quantity of LocationDto and lowers Quantity itself after a pick move.
 */
namespace Gunslinger.Vector {

    /// <summary>
    /// A location and, where the call gives one, the quantity held there.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class LocationDto {

        /// <summary>
        /// Compared as an integer to match a scanned location with a listed one.
        /// </summary>
        private int locationIdField;

        /// <summary>
        /// The text shown for the location, as in the From label and history entries.
        /// </summary>
        private string refField;

        /// <summary>
        /// Zero when the call gives no quantity, as an int field defaults to zero; StockMovement
        /// lowers it after a pick move, so it can differ from the server's figure until the item is
        /// reloaded.
        /// </summary>
        private int quantityField;

        /// <summary>
        /// XmlSerializer reads and writes the public properties, so the fields behind them stay
        /// private.
        /// </summary>
        public int LocationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }

        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }

        /// <summary>
        /// Writable, so callers can change the count held in this object without any call to the
        /// service.
        /// </summary>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }

    /// <summary>
    /// A warehouse the user may work in.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class WarehouseDto {

        private int warehouseIdField;

        private string nameField;

        /// <summary>
        /// An int that defaults to zero until set.
        /// </summary>
        public int WarehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// The latest version of an application and where to download it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class VersionDto {

        /// <summary>
        /// A whole number, so two versions compare with a plain integer comparison.
        /// </summary>
        private int versionField;

        /// <summary>
        /// The download location, held as plain text.
        /// </summary>
        private string urlField;

        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    /// <summary>
    /// One choice of a list (courier, option, package type).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class SelectionDto {

        private int idField;

        private string displayNameField;

        /// <summary>
        /// Nullable, so a choice can come with no related value at all.
        /// </summary>
        private System.Nullable<int> relatedValueField;

        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        /// <summary>
        /// With IsNullable true, a null is written as an element marked nil instead of being left
        /// out, and such an element reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RelatedValue {
            get {
                return this.relatedValueField;
            }
            set {
                this.relatedValueField = value;
            }
        }
    }

    /// <summary>
    /// Suggested package dimensions, weight and quantity.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class DimensionDto {

        private int frequencyField;

        /// <summary>
        /// A decimal keeps fractional weights in exact decimal digits, while the three sizes and
        /// the quantity below are whole numbers.
        /// </summary>
        private decimal weightField;

        private int lengthField;

        private int widthField;

        private int heightField;

        private int quantityField;

        /// <summary>
        /// An int, so it defaults to zero when the service leaves it out.
        /// </summary>
        public int Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }

        public decimal Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }

        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }

        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }

        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }

    /// <summary>
    /// The dimensions of a package configuration.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class PackageDimensionDTO {

        /// <summary>
        /// Id and TypeId are plain ints, each zero until set.
        /// </summary>
        private int idField;

        private int typeIdField;

        private int lengthField;

        private int widthField;

        private int heightField;

        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public int TypeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }

        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }

        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }

    /// <summary>
    /// The answer to a label print.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class PrintDeliveryLabelResult {

        private PrintLabelResponse responseField;

        private string consignmentReferenceField;

        /// <summary>
        /// Set together with ConsignmentReference when the answer is read back.
        /// </summary>
        public PrintLabelResponse Response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }

        public string ConsignmentReference {
            get {
                return this.consignmentReferenceField;
            }
            set {
                this.consignmentReferenceField = value;
            }
        }
    }

    /// <summary>
    /// An exception logged on the handheld, as it is uploaded.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class PdaException {

        /// <summary>
        /// Every field except TimeStamp is text, so the record carries no exception object of its
        /// own.
        /// </summary>
        private string exceptionTypeField;

        private string messageField;

        private string sourceField;

        private string stackTraceField;

        private string usernameField;

        private string versionField;

        /// <summary>
        /// DateTime is not nullable; an unset TimeStamp stays DateTime.MinValue.
        /// </summary>
        private System.DateTime timeStampField;

        /// <summary>
        /// An unset Data stays null, and XmlSerializer leaves a null array out of the XML.
        /// </summary>
        private string[] dataField;

        public string ExceptionType {
            get {
                return this.exceptionTypeField;
            }
            set {
                this.exceptionTypeField = value;
            }
        }

        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }

        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }

        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }

        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }

        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }

        /// <summary>
        /// The array is handed out as it is held, so changes through the getter change this record.
        /// </summary>
        public string[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <summary>
    /// Records of the service that the handheld never reads into; they stand only so that the
    /// records of WebServices.cs that name them compile.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class BaseDTO {
    }

    /// <summary>
    /// Derives from BaseDTO and declares nothing, so it serializes with no child elements;
    /// XmlSerializer skips unknown child elements by default when reading.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class AddressDTO : BaseDTO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class ServiceProviderDTO : BaseDTO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class RoleDTO : BaseDTO {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class ClientPortalFileDTO : BaseDTO {
    }

    /// <summary>
    /// Like the other empty records above, it declares no members of its own.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class WarehouseLocationTypeDTO : BaseDTO {
    }
}
