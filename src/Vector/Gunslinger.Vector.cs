/*
 * Defines two plain data holders that are read and written through XML serialization. A
 * consignment (ConsignDto) carries an array of picks (PickDto), and each pick carries an array of
 * stock lines (StockDto). Every property only reads or writes its private backing field with no
 * checks, so any validation or defaulting belongs to the code that fills or reads them. The
 * XmlType attributes bind both types to the same XML namespace, and that namespace must match the
 * one in the exchanged XML for the elements to be recognised.
 */
namespace Gunslinger.Vector {
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds one pick list: its stock items, activity, type, status and warehouse, optional
    /// creation and deadline times, narrative, instructions and a cancel flag. DebuggerStepThrough
    /// makes the debugger step over these accessors.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class PickDto {
        
        /// <summary>
        /// Null unless set; the serializer writes one element for each entry.
        /// </summary>
        private StockDto[] itemsField;
        
        private int activityIdField;
        
        /// <summary>
        /// PickListType is an enum, so XmlSerializer writes the member name, not the number.
        /// </summary>
        private PickListType typeIdField;
        
        private int statusIdField;
        
        private int warehouseIdField;
        
        /// <summary>
        /// Nullable, so a pick may carry no creation or deadline time.
        /// </summary>
        private System.Nullable<System.DateTime> createdField;
        
        private System.Nullable<System.DateTime> deadlineField;

        private string narrativeField;

        private bool isCancelField;

        private string instructionsField;

        public StockDto[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public int ActivityId {
            get {
                return this.activityIdField;
            }
            set {
                this.activityIdField = value;
            }
        }
        
        public PickListType TypeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }
        
        public int StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        public int WarehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
            }
        }
        
        /// <summary>
        /// With IsNullable=true, a null value is still written as an empty element marked
        /// xsi:nil="true" instead of being left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Deadline {
            get {
                return this.deadlineField;
            }
            set {
                this.deadlineField = value;
            }
        }
        
        public string Narrative {
            get {
                return this.narrativeField;
            }
            set {
                this.narrativeField = value;
            }
        }
        
        /// <summary>
        /// A plain bool, so it reads false unless set.
        /// </summary>
        public bool IsCancel {
            get {
                return this.isCancelField;
            }
            set {
                this.isCancelField = value;
            }
        }
        
        public string Instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
    }

    /// <summary>
    /// Holds one consignment: id, reference, optional courier, comments, dispatch date, its picks,
    /// service level, required and created dates, status, and contact and creator names.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vector.depot.example/")]
    public class ConsignDto {
        
        private int idField;
        
        private string referenceField;
        
        /// <summary>
        /// Null when no courier id is set; like DispatchedDate, it is then written as a nil
        /// element.
        /// </summary>
        private System.Nullable<int> courierIdField;
        
        private string commentsField;
        
        private System.Nullable<System.DateTime> dispatchedDateField;
        
        private PickDto[] picksField;
        
        private int pickListServiceLevelIdField;
        
        /// <summary>
        /// Unlike DispatchedDate, RequiredDate and CreatedDate are not nullable. They are always
        /// written and hold DateTime.MinValue when never set.
        /// </summary>
        private System.DateTime requiredDateField;
        
        private System.DateTime createdDateField;
        
        private int statusIdField;
        
        private string contactNameField;

        private string creatorNameField;

        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CourierId {
            get {
                return this.courierIdField;
            }
            set {
                this.courierIdField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DispatchedDate {
            get {
                return this.dispatchedDateField;
            }
            set {
                this.dispatchedDateField = value;
            }
        }
        
        /// <summary>
        /// Each PickDto here carries its own StockDto items, giving the chain consignment → picks →
        /// stock lines.
        /// </summary>
        public PickDto[] Picks {
            get {
                return this.picksField;
            }
            set {
                this.picksField = value;
            }
        }
        
        public int PickListServiceLevelId {
            get {
                return this.pickListServiceLevelIdField;
            }
            set {
                this.pickListServiceLevelIdField = value;
            }
        }
        
        public System.DateTime RequiredDate {
            get {
                return this.requiredDateField;
            }
            set {
                this.requiredDateField = value;
            }
        }
        
        public System.DateTime CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <summary>
        /// ConsignDto and PickDto each keep their own StatusId. Both are plain integers whose
        /// values are not defined here.
        /// </summary>
        public int StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        public string ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        public string CreatorName {
            get {
                return this.creatorNameField;
            }
            set {
                this.creatorNameField = value;
            }
        }
    }

}
