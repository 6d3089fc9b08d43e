#pragma warning disable 1591

namespace Gunslinger.Vector {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Carries one user's account data and its nested objects. XmlType ties this type's XML name to
    /// the given namespace, so whatever exchanges it must use that namespace. DebuggerStepThrough
    /// makes the debugger step over these trivial accessors. DesignerCategory("code") makes the IDE
    /// open the file as code rather than a designer. The parameterless constructor is implicit, and
    /// XmlSerializer needs it to create instances on read. The serializer writes elements named
    /// after the properties, so renaming a property renames its element on the wire.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class UserDTO : BaseDTO {
        
        /// <summary>
        /// A non-nullable int is always written, so an instance that never had UserId set goes out
        /// as 0, and a 0 on read cannot be told apart from "not supplied".
        /// </summary>
        private int userIdField;
        
        private string domainField;
        
        private string usernameField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string commentsField;
        
        private string passwordField;
        
        private string telephoneNumberField;
        
        private string mobileField;
        
        private string emailAddressField;
        
        private string passwordQuestionField;
        
        private string passwordAnswerField;
        
        /// <summary>
        /// These three flags are plain bools, so they are always written as true or false, and any
        /// user built without setting them carries false for each.
        /// </summary>
        private bool isApprovedField;
        
        private bool isLockedOutField;
        
        private bool isDeletedField;
        
        /// <summary>
        /// This nullable id sits beside the UserType string, and no code here keeps the two in
        /// step; a caller that changes one must change the other itself.
        /// </summary>
        private System.Nullable<int> userTypeIdField;
        
        private string userTypeField;
        
        /// <summary>
        /// Unlike the nullable dates below, SignupDate cannot be absent: an unset value is
        /// DateTime.MinValue and is written as 0001-01-01T00:00:00. The serializer also reflects
        /// the value's Kind, adding "Z" for Utc, an offset for Local and nothing for Unspecified.
        /// </summary>
        private System.DateTime signupDateField;
        
        private System.Nullable<System.DateTime> lastLoginDateField;
        
        private System.Nullable<System.DateTime> lastPasswordChangedDateField;
        
        private System.Nullable<System.DateTime> lastActivityDateField;
        
        private System.Nullable<System.DateTime> lastLockoutDateField;
        
        private string externalRefField;
        
        private System.Nullable<int> managerUserIdField;
        
        private System.Nullable<int> warehouseIdField;
        
        private string pinNumberField;
        
        private string extensionField;
        
        /// <summary>
        /// Guid is held as a string, not as System.Guid, so the serializer writes and reads
        /// whatever text is set and does no format check.
        /// </summary>
        private string guidField;
        
        private int serviceProviderIdField;
        
        /// <summary>
        /// The serializer writes an enum as the name of its member. An unset field holds 0, so if
        /// UserCategories has no member with value 0, or the field holds any value with no named
        /// member, serialization throws InvalidOperationException.
        /// </summary>
        private UserCategories categoryField;
        
        /// <summary>
        /// Each WebUserPageAccessDTO in this array is written out in full, including its nested
        /// WebPage, so a user with many entries repeats the page data once per entry.
        /// </summary>
        private WebUserPageAccessDTO[] siteAccessField;
        
        private UserFileDTO userPhotoField;
        
        private ServiceProviderDTO serviceProviderField;
        
        private RoleDTO[] rolesField;
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string Domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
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
        
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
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
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string TelephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                this.telephoneNumberField = value;
            }
        }
        
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public string PasswordQuestion {
            get {
                return this.passwordQuestionField;
            }
            set {
                this.passwordQuestionField = value;
            }
        }
        
        public string PasswordAnswer {
            get {
                return this.passwordAnswerField;
            }
            set {
                this.passwordAnswerField = value;
            }
        }
        
        public bool IsApproved {
            get {
                return this.isApprovedField;
            }
            set {
                this.isApprovedField = value;
            }
        }
        
        public bool IsLockedOut {
            get {
                return this.isLockedOutField;
            }
            set {
                this.isLockedOutField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true makes the serializer write a null value as an empty element marked
        /// xsi:nil="true" instead of leaving it out, and read that marker back as null. Without the
        /// attribute, a null Nullable&lt;int&gt; is omitted. The same rule applies to every
        /// property below that carries this attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserTypeId {
            get {
                return this.userTypeIdField;
            }
            set {
                this.userTypeIdField = value;
            }
        }
        
        public string UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        public System.DateTime SignupDate {
            get {
                return this.signupDateField;
            }
            set {
                this.signupDateField = value;
            }
        }
        
        /// <summary>
        /// The four nullable dates are independent: each one can be nil while the others hold
        /// values. Any that hold values follow the same Kind rules as SignupDate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastLoginDate {
            get {
                return this.lastLoginDateField;
            }
            set {
                this.lastLoginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastPasswordChangedDate {
            get {
                return this.lastPasswordChangedDateField;
            }
            set {
                this.lastPasswordChangedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastLockoutDate {
            get {
                return this.lastLockoutDateField;
            }
            set {
                this.lastLockoutDateField = value;
            }
        }
        
        public string ExternalRef {
            get {
                return this.externalRefField;
            }
            set {
                this.externalRefField = value;
            }
        }
        
        /// <summary>
        /// The manager is linked by an int id only, not by a nested UserDTO, so the output never
        /// contains a second user object through this property, and nothing here checks that the id
        /// exists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ManagerUserId {
            get {
                return this.managerUserIdField;
            }
            set {
                this.managerUserIdField = value;
            }
        }
        
        /// <summary>
        /// A nullable int that refers to a warehouse by id. When it is null, the element is still
        /// written, as nil; the related WarehouseDTO is not nested in a user.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WarehouseId {
            get {
                return this.warehouseIdField;
            }
            set {
                this.warehouseIdField = value;
            }
        }
        
        public string PinNumber {
            get {
                return this.pinNumberField;
            }
            set {
                this.pinNumberField = value;
            }
        }
        
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <summary>
        /// Both ServiceProviderId and the nested ServiceProvider object are written, and nothing
        /// here keeps the id equal to the object's own id. A reader should pick one as the source
        /// of truth.
        /// </summary>
        public int ServiceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public UserCategories Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// An array property is written as one wrapper element named SiteAccess with a child
        /// element named WebUserPageAccessDTO for each item. A null array is left out, and an empty
        /// array gives an empty wrapper. On read, these come back as null and as a zero-length
        /// array.
        /// </summary>
        public WebUserPageAccessDTO[] SiteAccess {
            get {
                return this.siteAccessField;
            }
            set {
                this.siteAccessField = value;
            }
        }
        
        /// <summary>
        /// Typed as the concrete UserFileDTO, so the photo is written with FileDTO's inherited
        /// elements first and then UserFileDTO's own, and it needs no xsi:type marker.
        /// </summary>
        public UserFileDTO UserPhoto {
            get {
                return this.userPhotoField;
            }
            set {
                this.userPhotoField = value;
            }
        }
        
        public ServiceProviderDTO ServiceProvider {
            get {
                return this.serviceProviderField;
            }
            set {
                this.serviceProviderField = value;
            }
        }
        
        /// <summary>
        /// Each RoleDTO is written in full under a Roles wrapper element. A user that is reached
        /// through another object, such as a portal's CreatorUser or a location's Engineer, brings
        /// its Roles and SiteAccess arrays along.
        /// </summary>
        public RoleDTO[] Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
    }
    
    /// <summary>
    /// Links one user to one page by the UserId and PageId ints and can also carry the page itself
    /// in WebPage. Nothing here keeps PageId equal to WebPage.Id, and the entry has no reference
    /// back to a UserDTO, so serializing a user with its SiteAccess entries does not loop.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class WebUserPageAccessDTO : BaseDTO {
        
        private int idField;
        
        private int userIdField;
        
        private int pageIdField;
        
        /// <summary>
        /// Level is a plain int with no range check, so any int can be sent, and an entry built
        /// without setting it sends 0.
        /// </summary>
        private int levelField;
        
        private WebPageDTO webPageField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public int PageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        public int Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        public WebPageDTO WebPage {
            get {
                return this.webPageField;
            }
            set {
                this.webPageField = value;
            }
        }
    }
    
    /// <summary>
    /// A flat page record with no nested objects, so it can never be part of a cycle. Its ids are
    /// ints and are written even when 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class WebPageDTO : BaseDTO {
        
        private int idField;
        
        private string nameField;
        
        private string urlField;
        
        private System.Nullable<int> parentIdField;
        
        private bool isMenuItemField;
        
        private System.Nullable<int> ordinalField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// ParentId and Ordinal are nullable, so a page with neither set writes both as nil
        /// elements. Any hierarchy or ordering among pages is expressed only through these numbers,
        /// never through nested WebPageDTO objects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public bool IsMenuItem {
            get {
                return this.isMenuItemField;
            }
            set {
                this.isMenuItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Ordinal {
            get {
                return this.ordinalField;
            }
            set {
                this.ordinalField = value;
            }
        }
    }
    
    /// <summary>
    /// XmlSerializer cannot create an abstract type, so an element declared as FileDTO can only be
    /// read when it carries xsi:type naming a subtype listed here. XmlInclude registers UserFileDTO
    /// for that purpose. Serializing a FileDTO-typed reference to any subtype that is not listed
    /// throws InvalidOperationException, so each new subtype needs its own XmlInclude.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserFileDTO))]
    public abstract class FileDTO : BaseDTO {
        
        private int idField;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.DateTime createdDateField;
        
        private string checksumField;
        
        private bool isDeletedField;
        
        private System.Nullable<int> fileTypeIdField;
        
        /// <summary>
        /// Bytes is a nullable int, so it tops out at 2,147,483,647. A file of 3,000,000,000 bytes
        /// cannot be represented and would have to be sent with Bytes left null.
        /// </summary>
        private System.Nullable<int> bytesField;
        
        /// <summary>
        /// An int array is written as a RestrictedUserIds wrapper holding one &lt;int&gt; element
        /// per id, in array order. Duplicates are kept. A null array and an empty one produce
        /// different XML and come back as null and as a zero-length array.
        /// </summary>
        private int[] restrictedUserIdsField;
        
        /// <summary>
        /// The nested FileTypeDTO is written in full inside each file, along with its own nested
        /// category, so many files of one type repeat the same type and category data.
        /// </summary>
        private FileTypeDTO fileTypeField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FileTypeId {
            get {
                return this.fileTypeIdField;
            }
            set {
                this.fileTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Bytes {
            get {
                return this.bytesField;
            }
            set {
                this.bytesField = value;
            }
        }
        
        public int[] RestrictedUserIds {
            get {
                return this.restrictedUserIdsField;
            }
            set {
                this.restrictedUserIdsField = value;
            }
        }
        
        public FileTypeDTO FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// Written as FileDTO's elements, in declaration order, followed by FileId and UserId. The type
    /// has both the inherited Id and its own FileId, two separate ints that nothing here keeps
    /// equal or related.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class UserFileDTO : FileDTO {
        
        private int fileIdField;
        
        private int userIdField;
        
        public int FileId {
            get {
                return this.fileIdField;
            }
            set {
                this.fileIdField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    /// <summary>
    /// Describes a kind of file. Its MaxSizeInBytes is a non-nullable int while FileDTO.Bytes is
    /// nullable. For example, a check such as file.Bytes &gt; type.MaxSizeInBytes is false when
    /// Bytes is null, because a lifted comparison with null is false, so a file of unknown size
    /// passes such a check.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class FileTypeDTO : BaseDTO {
        
        private int idField;
        
        private int fileTypeCategoryIdField;
        
        private string descriptionField;
        
        /// <summary>
        /// ValidExtensions is a single string, not an array. Whatever separator or format the
        /// values use is left entirely to the code that sets and reads it.
        /// </summary>
        private string validExtensionsField;
        
        private int maxSizeInBytesField;
        
        /// <summary>
        /// A nullable ClientId lets a file type carry no client, which is written as a nil element.
        /// There is no nested ClientDTO here, so file types never pull client data into the output.
        /// </summary>
        private System.Nullable<int> clientIdField;
        
        private FileTypeCategoryDTO fileTypeCategoryField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int FileTypeCategoryId {
            get {
                return this.fileTypeCategoryIdField;
            }
            set {
                this.fileTypeCategoryIdField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string ValidExtensions {
            get {
                return this.validExtensionsField;
            }
            set {
                this.validExtensionsField = value;
            }
        }
        
        public int MaxSizeInBytes {
            get {
                return this.maxSizeInBytesField;
            }
            set {
                this.maxSizeInBytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public FileTypeCategoryDTO FileTypeCategory {
            get {
                return this.fileTypeCategoryField;
            }
            set {
                this.fileTypeCategoryField = value;
            }
        }
    }
    
    /// <summary>
    /// The leaf at the end of the FileDTO to FileTypeDTO to FileTypeCategoryDTO chain. It holds
    /// only an int and two strings, so the chain always ends here and cannot loop.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class FileTypeCategoryDTO : BaseDTO {
        
        private int idField;
        
        private string descriptionField;
        
        private string fullDescriptionField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string FullDescription {
            get {
                return this.fullDescriptionField;
            }
            set {
                this.fullDescriptionField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries a client's data both as loose address strings and as AddressId plus a nested Address
    /// object. The serializer writes all of them, and no code here keeps them consistent with each
    /// other.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class ClientDTO : BaseDTO {
        
        private int idField;
        
        private string refField;
        
        private string nameField;
        
        private string displayNameField;
        
        private string salesAccountCodeField;
        
        private string registrationNumberField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string townField;
        
        private string countyField;
        
        private string postCodeField;
        
        private string telephoneField;
        
        private string extensionField;
        
        private string faxField;
        
        private string commentsField;
        
        private string subDomainField;
        
        /// <summary>
        /// InvoiceCount is nullable, so "no count" goes out as nil, distinct from a count of 0.
        /// </summary>
        private System.Nullable<int> invoiceCountField;
        
        /// <summary>
        /// A decimal rather than a double, so a charge such as 0.1 is held and written exactly
        /// instead of as a binary approximation. Null is written as nil.
        /// </summary>
        private System.Nullable<decimal> palletChargeField;
        
        private System.Nullable<int> addressIdField;
        
        private AddressDTO addressField;
        
        private string internalEmailGroupField;
        
        private bool canRestrictToProjectsField;
        
        /// <summary>
        /// Each ClientPortalDTO here can point back to a client through its Client property. If a
        /// portal in this array has Client set to this same ClientDTO, the serializer meets the
        /// same object again and throws InvalidOperationException for the circular reference. So
        /// only one side of the link can be filled when the graph is serialized.
        /// </summary>
        private ClientPortalDTO[] clientPortalsField;
        
        /// <summary>
        /// As in UserDTO, the int id and the nested ServiceProvider are written side by side. An
        /// unset id goes out as 0 even when the object is present.
        /// </summary>
        private int serviceProviderIdField;
        
        private ServiceProviderDTO serviceProviderField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public string SalesAccountCode {
            get {
                return this.salesAccountCodeField;
            }
            set {
                this.salesAccountCodeField = value;
            }
        }
        
        public string RegistrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        public string Address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        public string Address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        public string Town {
            get {
                return this.townField;
            }
            set {
                this.townField = value;
            }
        }
        
        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        public string Telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
            }
        }
        
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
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
        
        public string SubDomain {
            get {
                return this.subDomainField;
            }
            set {
                this.subDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InvoiceCount {
            get {
                return this.invoiceCountField;
            }
            set {
                this.invoiceCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PalletCharge {
            get {
                return this.palletChargeField;
            }
            set {
                this.palletChargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AddressId {
            get {
                return this.addressIdField;
            }
            set {
                this.addressIdField = value;
            }
        }
        
        public AddressDTO Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string InternalEmailGroup {
            get {
                return this.internalEmailGroupField;
            }
            set {
                this.internalEmailGroupField = value;
            }
        }
        
        public bool CanRestrictToProjects {
            get {
                return this.canRestrictToProjectsField;
            }
            set {
                this.canRestrictToProjectsField = value;
            }
        }
        
        public ClientPortalDTO[] ClientPortals {
            get {
                return this.clientPortalsField;
            }
            set {
                this.clientPortalsField = value;
            }
        }
        
        public int ServiceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public ServiceProviderDTO ServiceProvider {
            get {
                return this.serviceProviderField;
            }
            set {
                this.serviceProviderField = value;
            }
        }
    }
    
    /// <summary>
    /// Links a portal to a client and to the user who created it. In each case it holds both an int
    /// id and an optional nested object: ClientId with Client, and CreatorUserId with CreatorUser.
    /// The ids are always written, even as 0. The nested objects are left out when null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class ClientPortalDTO : BaseDTO {
        
        private int idField;
        
        private string subDomainField;
        
        private int clientIdField;
        
        /// <summary>
        /// Logo is a string and LogoFile is a separate nested ClientPortalFileDTO. Both are written
        /// independently, and neither is derived from the other here.
        /// </summary>
        private string logoField;
        
        private string backgroundImageField;
        
        private string telerikSkinField;
        
        private string cssFileField;
        
        private bool isRetiredField;
        
        private string pageTitleField;
        
        private string nameField;
        
        private bool displayFooterLogoField;
        
        /// <summary>
        /// CreateDate is non-nullable here, unlike WarehouseLocationDTO.CreateDate, so a portal
        /// with no date set is sent with DateTime.MinValue rather than nil.
        /// </summary>
        private System.DateTime createDateField;
        
        private int creatorUserIdField;
        
        /// <summary>
        /// This back-reference completes the loop with ClientDTO.ClientPortals. To serialize a
        /// portal, either leave Client null or make sure that client's ClientPortals does not
        /// contain this portal.
        /// </summary>
        private ClientDTO clientField;
        
        private ClientPortalFileDTO logoFileField;
        
        /// <summary>
        /// A full UserDTO nests here, with its SiteAccess, Roles, UserPhoto and ServiceProvider, so
        /// one portal can bring a large user graph into the output.
        /// </summary>
        private UserDTO creatorUserField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string SubDomain {
            get {
                return this.subDomainField;
            }
            set {
                this.subDomainField = value;
            }
        }
        
        public int ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public string Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        public string BackgroundImage {
            get {
                return this.backgroundImageField;
            }
            set {
                this.backgroundImageField = value;
            }
        }
        
        public string TelerikSkin {
            get {
                return this.telerikSkinField;
            }
            set {
                this.telerikSkinField = value;
            }
        }
        
        public string CssFile {
            get {
                return this.cssFileField;
            }
            set {
                this.cssFileField = value;
            }
        }
        
        public bool IsRetired {
            get {
                return this.isRetiredField;
            }
            set {
                this.isRetiredField = value;
            }
        }
        
        public string PageTitle {
            get {
                return this.pageTitleField;
            }
            set {
                this.pageTitleField = value;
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
        
        public bool DisplayFooterLogo {
            get {
                return this.displayFooterLogoField;
            }
            set {
                this.displayFooterLogoField = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public int CreatorUserId {
            get {
                return this.creatorUserIdField;
            }
            set {
                this.creatorUserIdField = value;
            }
        }
        
        public ClientDTO Client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        public ClientPortalFileDTO LogoFile {
            get {
                return this.logoFileField;
            }
            set {
                this.logoFileField = value;
            }
        }
        
        public UserDTO CreatorUser {
            get {
                return this.creatorUserField;
            }
            set {
                this.creatorUserField = value;
            }
        }
    }
    
    /// <summary>
    /// Grants one user a level of access to one warehouse location. The level is held both as the
    /// int WarehouseAccessLevelId and as the string WarehouseAccessLevel, and nothing here keeps
    /// the two in agreement.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class WarehouseLocationAccessDTO : BaseDTO {
        
        private int idField;
        
        private int warehouseLocationIdField;
        
        private int userIdField;
        
        private int warehouseAccessLevelIdField;
        
        private string warehouseAccessLevelField;
        
        /// <summary>
        /// Back-reference to the location. Together with
        /// WarehouseLocationDTO.WarehouseLocationAccesses it can form a cycle: if an entry in a
        /// location's array points back to that same location, serialization throws. So only one
        /// direction of the link can be filled when the graph is written.
        /// </summary>
        private WarehouseLocationDTO warehouseLocationField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int WarehouseLocationId {
            get {
                return this.warehouseLocationIdField;
            }
            set {
                this.warehouseLocationIdField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public int WarehouseAccessLevelId {
            get {
                return this.warehouseAccessLevelIdField;
            }
            set {
                this.warehouseAccessLevelIdField = value;
            }
        }
        
        public string WarehouseAccessLevel {
            get {
                return this.warehouseAccessLevelField;
            }
            set {
                this.warehouseAccessLevelField = value;
            }
        }
        
        public WarehouseLocationDTO WarehouseLocation {
            get {
                return this.warehouseLocationField;
            }
            set {
                this.warehouseLocationField = value;
            }
        }
    }
    
    /// <summary>
    /// Unlike most types here, this one names its key WarehouseLocationId rather than Id, so the
    /// element on the wire is WarehouseLocationId. It nests a warehouse, its access entries, an
    /// engineer user and a location type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class WarehouseLocationDTO : BaseDTO {
        
        private int warehouseLocationIdField;
        
        private string refField;
        
        private string descriptionField;
        
        /// <summary>
        /// The three dimensions are separate nullable decimals. Any subset may be nil, so code that
        /// works out a volume from them has to check HasValue on each first.
        /// </summary>
        private System.Nullable<decimal> heightCmField;
        
        private System.Nullable<decimal> widthCmField;
        
        private System.Nullable<decimal> depthCmField;
        
        private int warehouseIdField;
        
        private bool pickableField;
        
        private int locationTypeIdField;
        
        private System.Nullable<int> engineerUserIdField;
        
        /// <summary>
        /// CreateDate may be nil here, while CreateUserId is a plain int written as 0 when unset. A
        /// location can therefore show a creator id of 0 next to a nil date.
        /// </summary>
        private System.Nullable<System.DateTime> createDateField;
        
        private int createUserIdField;
        
        /// <summary>
        /// ShelfNumber is a non-nullable int with no range check, so unset means 0 and negative
        /// values pass through unchanged.
        /// </summary>
        private int shelfNumberField;
        
        private System.Nullable<int> warehouseLocationGroupIdField;
        
        private bool isChargeableField;
        
        /// <summary>
        /// IsDeleted is a flag that is written like any other bool. The serializer does not treat a
        /// deleted location differently, so callers must filter on it themselves.
        /// </summary>
        private bool isDeletedField;
        
        private WarehouseDTO warehouseField;
        
        /// <summary>
        /// Each WarehouseLocationAccessDTO is written in full under this wrapper. The cycle rule on
        /// WarehouseLocationAccessDTO.WarehouseLocation applies to the items here.
        /// </summary>
        private WarehouseLocationAccessDTO[] warehouseLocationAccessesField;
        
        /// <summary>
        /// Engineer nests a full UserDTO beside the nullable EngineerUserId. Either one can be set
        /// without the other, and no code here reconciles them.
        /// </summary>
        private UserDTO engineerField;
        
        private WarehouseLocationTypeDTO locationTypeField;
        
        public int WarehouseLocationId {
            get {
                return this.warehouseLocationIdField;
            }
            set {
                this.warehouseLocationIdField = value;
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
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HeightCm {
            get {
                return this.heightCmField;
            }
            set {
                this.heightCmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> WidthCm {
            get {
                return this.widthCmField;
            }
            set {
                this.widthCmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DepthCm {
            get {
                return this.depthCmField;
            }
            set {
                this.depthCmField = value;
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
        
        public bool Pickable {
            get {
                return this.pickableField;
            }
            set {
                this.pickableField = value;
            }
        }
        
        public int LocationTypeId {
            get {
                return this.locationTypeIdField;
            }
            set {
                this.locationTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EngineerUserId {
            get {
                return this.engineerUserIdField;
            }
            set {
                this.engineerUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public int CreateUserId {
            get {
                return this.createUserIdField;
            }
            set {
                this.createUserIdField = value;
            }
        }
        
        public int ShelfNumber {
            get {
                return this.shelfNumberField;
            }
            set {
                this.shelfNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> WarehouseLocationGroupId {
            get {
                return this.warehouseLocationGroupIdField;
            }
            set {
                this.warehouseLocationGroupIdField = value;
            }
        }
        
        public bool IsChargeable {
            get {
                return this.isChargeableField;
            }
            set {
                this.isChargeableField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        public WarehouseDTO Warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        public WarehouseLocationAccessDTO[] WarehouseLocationAccesses {
            get {
                return this.warehouseLocationAccessesField;
            }
            set {
                this.warehouseLocationAccessesField = value;
            }
        }
        
        public UserDTO Engineer {
            get {
                return this.engineerField;
            }
            set {
                this.engineerField = value;
            }
        }
        
        public WarehouseLocationTypeDTO LocationType {
            get {
                return this.locationTypeField;
            }
            set {
                this.locationTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// A warehouse's data with a nested Address and no back-reference to its locations, so
    /// serializing a WarehouseDTO never loops through WarehouseLocationDTO.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class WarehouseDTO : BaseDTO {
        
        private int idField;
        
        private string nameField;
        
        private string printServiceField;
        
        private string emailNotifyField;
        
        private string barcodePrinterField;
        
        private bool isPickableField;
        
        private bool isActiveField;
        
        private System.Nullable<int> addressIdField;
        
        private AddressDTO addressField;
        
        /// <summary>
        /// A nullable bool gives three states on the wire: true, false, or nil. IsPickable and
        /// IsActive are plain bools and only ever carry two.
        /// </summary>
        private System.Nullable<bool> isOperationalField;
        
        /// <summary>
        /// This type has only the int ServiceProviderId and no nested ServiceProviderDTO, unlike
        /// UserDTO and ClientDTO, so provider data never appears inside a warehouse's XML.
        /// </summary>
        private int serviceProviderIdField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string PrintService {
            get {
                return this.printServiceField;
            }
            set {
                this.printServiceField = value;
            }
        }
        
        public string EmailNotify {
            get {
                return this.emailNotifyField;
            }
            set {
                this.emailNotifyField = value;
            }
        }
        
        public string BarcodePrinter {
            get {
                return this.barcodePrinterField;
            }
            set {
                this.barcodePrinterField = value;
            }
        }
        
        public bool IsPickable {
            get {
                return this.isPickableField;
            }
            set {
                this.isPickableField = value;
            }
        }
        
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AddressId {
            get {
                return this.addressIdField;
            }
            set {
                this.addressIdField = value;
            }
        }
        
        public AddressDTO Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsOperational {
            get {
                return this.isOperationalField;
            }
            set {
                this.isOperationalField = value;
            }
        }
        
        public int ServiceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
    }
    
    /// <summary>
    /// A flat courier record of ints, strings and bools with no nested objects. It is always fully
    /// written, with every bool present as true or false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class CourierDTO : BaseDTO {
        
        private int idField;
        
        private string refField;
        
        private string descriptionField;
        
        private bool isRetiredField;
        
        private bool autoLabelPrintingField;
        
        private bool lockerDeliveryField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool IsRetired {
            get {
                return this.isRetiredField;
            }
            set {
                this.isRetiredField = value;
            }
        }
        
        public bool AutoLabelPrinting {
            get {
                return this.autoLabelPrintingField;
            }
            set {
                this.autoLabelPrintingField = value;
            }
        }
        
        public bool LockerDelivery {
            get {
                return this.lockerDeliveryField;
            }
            set {
                this.lockerDeliveryField = value;
            }
        }
    }
    
    /// <summary>
    /// Unlike every other type in this file, StockDto has no base class besides object, so it
    /// carries none of BaseDTO's members. Its name is also spelled "Dto" rather than "DTO", and
    /// since XmlType sets no TypeName, that spelling is its XML type name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class StockDto {
        
        private int stockIdField;
        
        private int clientIdField;
        
        /// <summary>
        /// Needed, Processed, RequestedQuantity, RequiredFromWarehouse, AvailableThisWarehouse and
        /// AvailableOtherWarehouse are independent ints. Nothing here works out one from another or
        /// limits their range, so any relationship among them, such as Processed not exceeding
        /// Needed, must be enforced by the code that fills them.
        /// </summary>
        private int neededField;
        
        private int processedField;
        
        private string stockCodeField;
        
        private string descriptionField;
        
        /// <summary>
        /// Each LocationDto is written under a Locations wrapper element. A null array is left out
        /// and an empty array gives an empty wrapper, which come back as null and as a zero-length
        /// array.
        /// </summary>
        private LocationDto[] locationsField;
        
        private int requestedQuantityField;
        
        private int requiredFromWarehouseField;
        
        private int availableThisWarehouseField;
        
        private int availableOtherWarehouseField;
        
        public int StockId {
            get {
                return this.stockIdField;
            }
            set {
                this.stockIdField = value;
            }
        }
        
        public int ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public int Needed {
            get {
                return this.neededField;
            }
            set {
                this.neededField = value;
            }
        }
        
        public int Processed {
            get {
                return this.processedField;
            }
            set {
                this.processedField = value;
            }
        }
        
        public string StockCode {
            get {
                return this.stockCodeField;
            }
            set {
                this.stockCodeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public LocationDto[] Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
            }
        }
        
        public int RequestedQuantity {
            get {
                return this.requestedQuantityField;
            }
            set {
                this.requestedQuantityField = value;
            }
        }
        
        public int RequiredFromWarehouse {
            get {
                return this.requiredFromWarehouseField;
            }
            set {
                this.requiredFromWarehouseField = value;
            }
        }
        
        public int AvailableThisWarehouse {
            get {
                return this.availableThisWarehouseField;
            }
            set {
                this.availableThisWarehouseField = value;
            }
        }
        
        public int AvailableOtherWarehouse {
            get {
                return this.availableOtherWarehouseField;
            }
            set {
                this.availableOtherWarehouseField = value;
            }
        }
    }
}

#pragma warning restore 1591
