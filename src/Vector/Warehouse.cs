/*
 * Wraps a remote warehouse SOAP service as ordinary method calls on Warehouse, covering stock
 * balances and movements, picks, put-aways, returns, consignments, couriers, label printing and
 * mobile login. Each operation has three forms. The blocking form passes its arguments to the
 * inherited Invoke and casts the object array it returns. The Begin/End pair passes the same
 * arguments to BeginInvoke and later reads the same array through EndInvoke. In every result array
 * the return value sits at index 0 and any out values follow from index 1 in declaration order.
 * The only shared state is what the base SOAP client holds, mainly the endpoint Url set in the
 * constructor, so callers set Url, credentials or timeouts on an instance before calling through
 * it.
 */
namespace Gunslinger.Vector {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The class attributes do four things: the debugger steps over its members, design tools open
    /// it in code view, every operation is tied to the binding declared here, and BaseDTO is
    /// registered with the XML serializer so values of that type can be written and read where a
    /// more general type is declared. The class has no fields of its own; per-call settings such as
    /// Url, Timeout and credentials live on the inherited client and are read each time a request
    /// is built.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WarehouseSoap", Namespace="http://vector.depot.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDTO))]
    public class Warehouse : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The constructor only assigns a default endpoint on the local machine. Every call reads
        /// Url when it builds its request, so pointing an instance at another server means
        /// assigning Url after construction and before the first Invoke or BeginInvoke. Changing
        /// Url later affects only calls started afterwards.
        /// </summary>
        public Warehouse() {
            this.Url = "http://localhost/vector/warehouse.asmx";
        }
        
        /// <summary>
        /// The first attribute argument is sent as the SOAPAction header. With Literal use and
        /// Wrapped style, the five ints travel as child elements of one element named after the
        /// operation, in signature order and in the given request namespace. The bool comes back
        /// inside a matching response element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/AddToLocationBalance", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddToLocationBalance(int userId, int warehouseId, int locationId, int stockId, int quantity) {
            // Invoke finds this operation's serialization settings by the string name, so the
            // string must equal the C# method name exactly. It pairs the array with the parameter
            // list by position, so the values must appear in signature order. It blocks until the
            // reply arrives or the inherited Timeout expires.
            object[] results = this.Invoke("AddToLocationBalance", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity});
            // results[0] is the deserialized return value. A SOAP fault never reaches this line
            // because Invoke raises it as a SoapException. Unboxing to bool throws if the slot is
            // null, whereas the operations declared with Nullable returns accept null at this
            // point.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Begin form sends the same request without waiting. The callback runs once the call
        /// completes, whether it succeeded or not. asyncState is carried unchanged on the handle's
        /// AsyncState so a shared callback can tell its calls apart. The bool is only available by
        /// passing the handle to EndAddToLocationBalance.
        /// </summary>
        public System.IAsyncResult BeginAddToLocationBalance(int userId, int warehouseId, int locationId, int stockId, int quantity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddToLocationBalance", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished, then either returns the reply array or
        /// rethrows the fault or network error from that call. Pass only a handle from
        /// BeginAddToLocationBalance, because the array is read with this operation's layout, where
        /// index 0 is the bool.
        /// </summary>
        public bool EndAddToLocationBalance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This is identical to AddToLocationBalance except for a sixth element carrying comment.
        /// The string is serialized as given, with no length or content check on this side. The
        /// operation name and SOAPAction differ, so choosing between the two methods chooses a
        /// different server operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/AddToLocationBalanceWithComment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddToLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment) {
            // comment must stay last, matching its place in the signature. Invoke pairs values
            // with parameters purely by position, so moving it would put a string where an int is
            // expected and break serialization.
            object[] results = this.Invoke("AddToLocationBalanceWithComment", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity,
                        comment});
            // Index 0 holds the boolean reply. The comment is input only and has no slot in the
            // result array.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The argument list here must match the blocking method's in content and order, so both
        /// paths send the same request body for the same inputs.
        /// </summary>
        public System.IAsyncResult BeginAddToLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddToLocationBalanceWithComment", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity,
                        comment}, callback, asyncState);
        }
        
        /// <summary>
        /// A server fault or transport error from the call started by
        /// BeginAddToLocationBalanceWithComment is rethrown here; the callback itself only signals
        /// completion.
        /// </summary>
        public bool EndAddToLocationBalanceWithComment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The return is declared nillable, so a reply carrying xsi:nil arrives as null. A nil
        /// reply makes this method return an int? with HasValue false, while a reply of 5 returns
        /// 5. The arguments go stockId first, then locationId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/AvailableToPickInLocation", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AvailableToPickInLocation(int stockId, int locationId) {
            // stockId goes first here, while CheckLocationForPicksInProgress takes the same two
            // ids the other way round. Both are int, so the compiler cannot catch a swap.
            object[] results = this.Invoke("AvailableToPickInLocation", new object[] {
                        stockId,
                        locationId});
            // The cast to Nullable<int> accepts both a boxed int and null. A nil reply therefore
            // passes through instead of throwing, as a null would in the plain int and bool casts
            // elsewhere in this class.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <summary>
        /// The nullable result of this asynchronous form is only available from
        /// EndAvailableToPickInLocation, which applies the same nullable cast.
        /// </summary>
        public System.IAsyncResult BeginAvailableToPickInLocation(int stockId, int locationId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvailableToPickInLocation", new object[] {
                        stockId,
                        locationId}, callback, asyncState);
        }
        
        /// <summary>
        /// Callers on the async path must also test HasValue before reading Value, since a nil
        /// reply arrives here as null just as in the blocking form.
        /// </summary>
        public System.Nullable<int> EndAvailableToPickInLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <summary>
        /// This takes locationId first and stockId second, the reverse of
        /// AvailableToPickInLocation. The reply is returned as a raw string with no parsing, and a
        /// null reply passes through the reference cast as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/CheckLocationForPicksInProgress", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckLocationForPicksInProgress(int locationId, int stockId) {
            // The two ids are placed in the order declared here, location then stock. Since both
            // are int, a swapped call compiles and silently sends the wrong ids.
            object[] results = this.Invoke("CheckLocationForPicksInProgress", new object[] {
                        locationId,
                        stockId});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The Begin form keeps the same location-then-stock order as the blocking method.
        /// Reordering one without the other makes the two paths send different requests for the
        /// same call site.
        /// </summary>
        public System.IAsyncResult BeginCheckLocationForPicksInProgress(int locationId, int stockId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckLocationForPicksInProgress", new object[] {
                        locationId,
                        stockId}, callback, asyncState);
        }
        
        /// <summary>
        /// This applies the same string cast as the blocking form. A null or empty reply reaches
        /// the caller unchanged.
        /// </summary>
        public string EndCheckLocationForPicksInProgress(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Only the eight inputs are sent; message is an out value filled from the response.
        /// packageType is written as the enum member's XML name, so an int cast to PackageType that
        /// matches no member makes serialization throw before anything is sent. weight is written
        /// as an xs:decimal, so 2.5m goes out as 2.5.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/CompletePick_V2", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CompletePick_V2(int userId, int pickListId, PackageType packageType, decimal weight, int length, int width, int height, int quantity, out string message) {
            // The array holds exactly eight entries with no slot for message, because out values
            // come only from the reply and never from the request.
            object[] results = this.Invoke("CompletePick_V2", new object[] {
                        userId,
                        pickListId,
                        packageType,
                        weight,
                        length,
                        width,
                        height,
                        quantity});
            // Index 1 is the first out value in the reply, here message, and index 0 is the bool.
            // If Invoke throws, these assignments never run and the caller receives the exception
            // instead of either value.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// There is no message parameter here. The out value can only be read when the matching End
        /// method runs, after the reply has arrived.
        /// </summary>
        public System.IAsyncResult BeginCompletePick_V2(int userId, int pickListId, PackageType packageType, decimal weight, int length, int width, int height, int quantity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CompletePick_V2", new object[] {
                        userId,
                        pickListId,
                        packageType,
                        weight,
                        length,
                        width,
                        height,
                        quantity}, callback, asyncState);
        }
        
        /// <summary>
        /// This reads message from index 1 and the bool from index 0 of the completed call's array,
        /// the same layout as the blocking form, so both paths report the same values for the same
        /// reply.
        /// </summary>
        public bool EndCompletePick_V2(System.IAsyncResult asyncResult, out string message) {
            object[] results = this.EndInvoke(asyncResult);
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Ten values are sent: the decimal weight, the three int dimensions, quantity and the
        /// validate flag among them. The service's string reply is returned as is. Most arguments
        /// are int, so the compiler cannot catch two of them being swapped, such as width and
        /// height.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ConfigureConsignment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConfigureConsignment(int userId, int consignmentId, int courierId, int packageConfigId, decimal weight, int length, int width, int height, int quantity, bool validate) {
            // The array order follows the signature exactly: userId, consignmentId, courierId,
            // packageConfigId, weight, length, width, height, quantity, validate. Any change to
            // the parameter list must be mirrored here and in the Begin form.
            object[] results = this.Invoke("ConfigureConsignment", new object[] {
                        userId,
                        consignmentId,
                        courierId,
                        packageConfigId,
                        weight,
                        length,
                        width,
                        height,
                        quantity,
                        validate});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This starts ConfigureConsignment without blocking and sends the same ten values in the
        /// same order. The string reply is only available from EndConfigureConsignment.
        /// </summary>
        public System.IAsyncResult BeginConfigureConsignment(int userId, int consignmentId, int courierId, int packageConfigId, decimal weight, int length, int width, int height, int quantity, bool validate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConfigureConsignment", new object[] {
                        userId,
                        consignmentId,
                        courierId,
                        packageConfigId,
                        weight,
                        length,
                        width,
                        height,
                        quantity,
                        validate}, callback, asyncState);
        }
        
        /// <summary>
        /// The string comes from index 0 of the completed call's array. A null reply passes through
        /// the reference cast unchanged.
        /// </summary>
        public string EndConfigureConsignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The barcode string is sent exactly as given, with no trimming or case change on this
        /// side. barType is written as a BarcodeType member name and relatedId as an int. The int
        /// result is unboxed from index 0, so a null there would throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/DecodeBarcode", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DecodeBarcode(string barcode, BarcodeType barType, int relatedId) {
            // The three values go in signature order: barcode, barType, relatedId. Since barcode
            // is a string and the others are not, a misordered array fails during serialization
            // rather than sending wrong data.
            object[] results = this.Invoke("DecodeBarcode", new object[] {
                        barcode,
                        barType,
                        relatedId});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The async form sends the same three values. The decoded int is read later by
        /// EndDecodeBarcode from index 0.
        /// </summary>
        public System.IAsyncResult BeginDecodeBarcode(string barcode, BarcodeType barType, int relatedId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DecodeBarcode", new object[] {
                        barcode,
                        barType,
                        relatedId}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxing to int mirrors the blocking form. A fault from the call is rethrown by
        /// EndInvoke before this cast runs.
        /// </summary>
        public int EndDecodeBarcode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// One code string is sent and a single LocationDto is returned. The reference cast lets a
        /// null reply through, so callers check for null before reading the result's members.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/DecodeLocation", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LocationDto DecodeLocation(string code) {
            object[] results = this.Invoke("DecodeLocation", new object[] {
                        code});
            return ((LocationDto)(results[0]));
        }
        
        /// <summary>
        /// This starts DecodeLocation asynchronously. The handle must later go to
        /// EndDecodeLocation, which reads index 0 as a LocationDto.
        /// </summary>
        public System.IAsyncResult BeginDecodeLocation(string code, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DecodeLocation", new object[] {
                        code}, callback, asyncState);
        }
        
        /// <summary>
        /// A null reply comes back as null here too, exactly as in the blocking form.
        /// </summary>
        public LocationDto EndDecodeLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationDto)(results[0]));
        }
        
        /// <summary>
        /// This returns the ConsignDto array built from the reply. A missing or nil result element
        /// comes back as null rather than an empty array, so callers handle both null and zero
        /// length before iterating.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/DispatchConsignment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] DispatchConsignment(int consignmentId, int courierId, int userId) {
            // The order is consignmentId, courierId, userId. DispatchConsignmentRemainingIds takes
            // the same three ints in the same order.
            object[] results = this.Invoke("DispatchConsignment", new object[] {
                        consignmentId,
                        courierId,
                        userId});
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// The async form sends the same three ids in the same order. The array result is read by
        /// EndDispatchConsignment.
        /// </summary>
        public System.IAsyncResult BeginDispatchConsignment(int consignmentId, int courierId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DispatchConsignment", new object[] {
                        consignmentId,
                        courierId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// This applies the same array cast as the blocking form, so a null result is possible here
        /// as well.
        /// </summary>
        public ConsignDto[] EndDispatchConsignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// The inputs are the same as DispatchConsignment, but the reply is an int array instead of
        /// ConsignDto objects. Its element type matches the parameter of GetConsignmentsForIds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/DispatchConsignmentRemainingIds", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] DispatchConsignmentRemainingIds(int consignmentId, int courierId, int userId) {
            object[] results = this.Invoke("DispatchConsignmentRemainingIds", new object[] {
                        consignmentId,
                        courierId,
                        userId});
            // The int array is taken from index 0 as is. An absent element yields null rather than
            // an empty array.
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// This starts the call without blocking. The ids are only available after
        /// EndDispatchConsignmentRemainingIds returns.
        /// </summary>
        public System.IAsyncResult BeginDispatchConsignmentRemainingIds(int consignmentId, int courierId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DispatchConsignmentRemainingIds", new object[] {
                        consignmentId,
                        courierId,
                        userId}, callback, asyncState);
        }
        
        public int[] EndDispatchConsignmentRemainingIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// The whole int array occupies one slot in the argument array and is serialized as a
        /// single parameter element with one child per id, in array order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetConsignmentsForIds", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetConsignmentsForIds(int[] ids) {
            // ids is the single entry of the argument array. Its elements are not spread into
            // separate arguments.
            object[] results = this.Invoke("GetConsignmentsForIds", new object[] {
                        ids});
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// The async form passes the array the same way. Changing the array after this call and
        /// before completion is not guarded against here.
        /// </summary>
        public System.IAsyncResult BeginGetConsignmentsForIds(int[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConsignmentsForIds", new object[] {
                        ids}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetConsignmentsForIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// This takes no arguments, so the request body carries only the empty operation element.
        /// The CourierDTO array is still read from index 0 of the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetActiveCouriers", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CourierDTO[] GetActiveCouriers() {
            object[] results = this.Invoke("GetActiveCouriers", new object[0]);
            return ((CourierDTO[])(results[0]));
        }
        
        /// <summary>
        /// An empty object array must still be passed so BeginInvoke can pair it with the empty
        /// parameter list.
        /// </summary>
        public System.IAsyncResult BeginGetActiveCouriers(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetActiveCouriers", new object[0], callback, asyncState);
        }
        
        public CourierDTO[] EndGetActiveCouriers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CourierDTO[])(results[0]));
        }
        
        /// <summary>
        /// One consignmentId is sent and a CourierDTO array comes back. This differs from
        /// GetActiveCouriers, which sends nothing and so cannot narrow the list to a consignment.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetCouriersForConsignment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CourierDTO[] GetCouriersForConsignment(int consignmentId) {
            object[] results = this.Invoke("GetCouriersForConsignment", new object[] {
                        consignmentId});
            return ((CourierDTO[])(results[0]));
        }
        
        /// <summary>
        /// This starts the courier lookup for one consignment. The result is read by
        /// EndGetCouriersForConsignment.
        /// </summary>
        public System.IAsyncResult BeginGetCouriersForConsignment(int consignmentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCouriersForConsignment", new object[] {
                        consignmentId}, callback, asyncState);
        }
        
        public CourierDTO[] EndGetCouriersForConsignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CourierDTO[])(results[0]));
        }
        
        /// <summary>
        /// This returns PickDto items for one warehouse. The trailing A is part of the operation
        /// name, so the method name, the Invoke string and the attribute must all keep it for the
        /// call to resolve.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetAvailableCollectionsA", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetAvailableCollectionsA(int warehouseId) {
            // The string passed to Invoke must keep the A suffix to match this method's name.
            // Without it, the lookup by name fails and the call throws.
            object[] results = this.Invoke("GetAvailableCollectionsA", new object[] {
                        warehouseId});
            return ((PickDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvailableCollectionsA(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableCollectionsA", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public PickDto[] EndGetAvailableCollectionsA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// GetAvailablePuttingAway and GetAvailablePuttingAway_V2 have identical signatures and
        /// return types. Only the operation name and SOAPAction differ, so the method called
        /// decides which server operation answers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetAvailablePuttingAway", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetAvailablePuttingAway(int warehouseId) {
            object[] results = this.Invoke("GetAvailablePuttingAway", new object[] {
                        warehouseId});
            return ((PickDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvailablePuttingAway(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailablePuttingAway", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public PickDto[] EndGetAvailablePuttingAway(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// The _V2 suffix is part of the operation name sent on the wire. Calling this method
        /// instead of GetAvailablePuttingAway changes only the operation requested, not the shape
        /// of the data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetAvailablePuttingAway_V2", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetAvailablePuttingAway_V2(int warehouseId) {
            object[] results = this.Invoke("GetAvailablePuttingAway_V2", new object[] {
                        warehouseId});
            return ((PickDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvailablePuttingAway_V2(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailablePuttingAway_V2", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public PickDto[] EndGetAvailablePuttingAway_V2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// warehouseId is a nullable int marked IsNullable, so null is written as an element with
        /// xsi:nil rather than being left out. A null sends a nil warehouseId, while 3 sends 3.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetAvailableReturnCounts", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetAvailableReturnCounts([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> warehouseId) {
            object[] results = this.Invoke("GetAvailableReturnCounts", new object[] {
                        warehouseId});
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// The async form declares the same int? without the attribute, but serialization settings
        /// are taken from the attributed synchronous method found by the operation name. A null
        /// still goes out as a nil element.
        /// </summary>
        public System.IAsyncResult BeginGetAvailableReturnCounts(System.Nullable<int> warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableReturnCounts", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public PickDto[] EndGetAvailableReturnCounts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// One warehouseId is sent and a ConsignDto array comes back. The array may be null when
        /// the reply omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetCollectConsignments", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetCollectConsignments(int warehouseId) {
            object[] results = this.Invoke("GetCollectConsignments", new object[] {
                        warehouseId});
            return ((ConsignDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCollectConsignments(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCollectConsignments", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetCollectConsignments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// This takes a pickId rather than a warehouse id and returns the StockDto array for that
        /// pick.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetCollectStock", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetCollectStock(int pickId) {
            object[] results = this.Invoke("GetCollectStock", new object[] {
                        pickId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCollectStock(int pickId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCollectStock", new object[] {
                        pickId}, callback, asyncState);
        }
        
        public StockDto[] EndGetCollectStock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// The shape is the same as GetCollectConsignments and GetPendingConsignments: one
        /// warehouseId in, a ConsignDto array out. Only the operation name distinguishes them on
        /// the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickAndPackConsignments", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetPickAndPackConsignments(int warehouseId) {
            object[] results = this.Invoke("GetPickAndPackConsignments", new object[] {
                        warehouseId});
            return ((ConsignDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickAndPackConsignments(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickAndPackConsignments", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetPickAndPackConsignments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// This is a third ConsignDto query keyed by warehouseId. Because the signatures are
        /// identical, picking the wrong method compiles and queries a different operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPendingConsignments", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetPendingConsignments(int warehouseId) {
            object[] results = this.Invoke("GetPendingConsignments", new object[] {
                        warehouseId});
            return ((ConsignDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPendingConsignments(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPendingConsignments", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetPendingConsignments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// The order is stockDeliveryId, then userId. Both are int, so swapping them compiles and
        /// sends the wrong ids.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickAwayStock", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetPickAwayStock(int stockDeliveryId, int userId) {
            object[] results = this.Invoke("GetPickAwayStock", new object[] {
                        stockDeliveryId,
                        userId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickAwayStock(int stockDeliveryId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickAwayStock", new object[] {
                        stockDeliveryId,
                        userId}, callback, asyncState);
        }
        
        public StockDto[] EndGetPickAwayStock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// action is a GunslingerAction, serialized as its enum member name, so a value that
        /// matches no member throws during serialization. The returned int array is passed on
        /// unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/StockAmendAccess", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] StockAmendAccess(GunslingerAction action) {
            // The enum value is boxed into the argument array like any other parameter. Its XML
            // form is decided by the serializer, not by this line.
            object[] results = this.Invoke("StockAmendAccess", new object[] {
                        action});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginStockAmendAccess(GunslingerAction action, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StockAmendAccess", new object[] {
                        action}, callback, asyncState);
        }
        
        public int[] EndStockAmendAccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// This is another warehouseId-to-ConsignDto-array query, differing from the others only by
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickedConsignments", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetPickedConsignments(int warehouseId) {
            object[] results = this.Invoke("GetPickedConsignments", new object[] {
                        warehouseId});
            return ((ConsignDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickedConsignments(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickedConsignments", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetPickedConsignments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// This takes no arguments and returns a PackageDimensionDTO array. The empty argument
        /// array still has to be supplied.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetDimensions", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PackageDimensionDTO[] GetDimensions() {
            object[] results = this.Invoke("GetDimensions", new object[0]);
            return ((PackageDimensionDTO[])(results[0]));
        }
        
        /// <summary>
        /// This starts the dimensions request without blocking. The list is read from index 0 by
        /// EndGetDimensions.
        /// </summary>
        public System.IAsyncResult BeginGetDimensions(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDimensions", new object[0], callback, asyncState);
        }
        
        public PackageDimensionDTO[] EndGetDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PackageDimensionDTO[])(results[0]));
        }
        
        /// <summary>
        /// Only courierId is sent, with no warehouse. For a warehouse-filtered list,
        /// GetDispatchConsignmentsByWarehouseAndCourier takes both ids.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetDispatchConsignmentsByCourier", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetDispatchConsignmentsByCourier(int courierId) {
            object[] results = this.Invoke("GetDispatchConsignmentsByCourier", new object[] {
                        courierId});
            return ((ConsignDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDispatchConsignmentsByCourier(int courierId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDispatchConsignmentsByCourier", new object[] {
                        courierId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetDispatchConsignmentsByCourier(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// warehouseId comes before courierId. Both are int, so a swap compiles and is only visible
        /// in the results.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetDispatchConsignmentsByWarehouseAndCourier", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsignDto[] GetDispatchConsignmentsByWarehouseAndCourier(int warehouseId, int courierId) {
            object[] results = this.Invoke("GetDispatchConsignmentsByWarehouseAndCourier", new object[] {
                        warehouseId,
                        courierId});
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// The async form keeps warehouseId first and courierId second, matching the blocking
        /// method.
        /// </summary>
        public System.IAsyncResult BeginGetDispatchConsignmentsByWarehouseAndCourier(int warehouseId, int courierId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDispatchConsignmentsByWarehouseAndCourier", new object[] {
                        warehouseId,
                        courierId}, callback, asyncState);
        }
        
        public ConsignDto[] EndGetDispatchConsignmentsByWarehouseAndCourier(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsignDto[])(results[0]));
        }
        
        /// <summary>
        /// One courierId is sent and a SelectionDto array comes back. The array can be null when
        /// the reply omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetCourierConfigurations", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SelectionDto[] GetCourierConfigurations(int courierId) {
            object[] results = this.Invoke("GetCourierConfigurations", new object[] {
                        courierId});
            return ((SelectionDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCourierConfigurations(int courierId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCourierConfigurations", new object[] {
                        courierId}, callback, asyncState);
        }
        
        public SelectionDto[] EndGetCourierConfigurations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SelectionDto[])(results[0]));
        }
        
        /// <summary>
        /// This takes no input and returns the package configuration selections as a SelectionDto
        /// array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickPackageConfigurations", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SelectionDto[] GetPickPackageConfigurations() {
            object[] results = this.Invoke("GetPickPackageConfigurations", new object[0]);
            return ((SelectionDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickPackageConfigurations(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickPackageConfigurations", new object[0], callback, asyncState);
        }
        
        public SelectionDto[] EndGetPickPackageConfigurations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SelectionDto[])(results[0]));
        }
        
        /// <summary>
        /// This takes a warehouseId and returns PickDto items, like the other pick queries, under
        /// its own operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetVanReturns", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetVanReturns(int warehouseId) {
            object[] results = this.Invoke("GetVanReturns", new object[] {
                        warehouseId});
            return ((PickDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetVanReturns(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVanReturns", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public PickDto[] EndGetVanReturns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// The flag is nillable, which gives three outcomes: true, false, or null when the reply
        /// carries xsi:nil. Code that tests only == true treats null the same as false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetEnforceScanningFlag", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> GetEnforceScanningFlag(int userId) {
            object[] results = this.Invoke("GetEnforceScanningFlag", new object[] {
                        userId});
            // The cast to Nullable<bool> lets a nil reply through. Casting to plain bool at this
            // point would throw on null.
            return ((System.Nullable<bool>)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnforceScanningFlag(int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnforceScanningFlag", new object[] {
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// The async path returns the same three-state value. Callers branch on HasValue before
        /// using Value.
        /// </summary>
        public System.Nullable<bool> EndGetEnforceScanningFlag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Nullable<bool>)(results[0]));
        }
        
        /// <summary>
        /// The order is stockId, then fromLocationId. A LocationDto array comes back and can be
        /// null when the reply omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetStockLocation", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LocationDto[] GetStockLocation(int stockId, int fromLocationId) {
            object[] results = this.Invoke("GetStockLocation", new object[] {
                        stockId,
                        fromLocationId});
            return ((LocationDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStockLocation(int stockId, int fromLocationId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStockLocation", new object[] {
                        stockId,
                        fromLocationId}, callback, asyncState);
        }
        
        public LocationDto[] EndGetStockLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationDto[])(results[0]));
        }
        
        /// <summary>
        /// Only pickId is sent. GetPickDetailsA is a separate server operation that also sends
        /// includeShortage, so choosing between them selects a different operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickDetails", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto GetPickDetails(int pickId) {
            object[] results = this.Invoke("GetPickDetails", new object[] {
                        pickId});
            return ((PickDto)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickDetails(int pickId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickDetails", new object[] {
                        pickId}, callback, asyncState);
        }
        
        public PickDto EndGetPickDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto)(results[0]));
        }
        
        /// <summary>
        /// includeShortage is sent as a second element after pickId. The single PickDto result may
        /// be null and is not checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickDetailsA", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto GetPickDetailsA(int pickId, bool includeShortage) {
            object[] results = this.Invoke("GetPickDetailsA", new object[] {
                        pickId,
                        includeShortage});
            return ((PickDto)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickDetailsA(int pickId, bool includeShortage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickDetailsA", new object[] {
                        pickId,
                        includeShortage}, callback, asyncState);
        }
        
        public PickDto EndGetPickDetailsA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto)(results[0]));
        }
        
        /// <summary>
        /// This takes a pickId and returns the StockDto array for that pick. GetCollectStock has
        /// the same signature but names a different operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPickStock", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetPickStock(int pickId) {
            object[] results = this.Invoke("GetPickStock", new object[] {
                        pickId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickStock(int pickId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickStock", new object[] {
                        pickId}, callback, asyncState);
        }
        
        public StockDto[] EndGetPickStock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// stockCode is sent as given alongside clientId. The result is an array even though a
        /// single code is passed, so zero, one or several StockDto items can come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetStockDetails", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetStockDetails(int clientId, string stockCode) {
            object[] results = this.Invoke("GetStockDetails", new object[] {
                        clientId,
                        stockCode});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStockDetails(int clientId, string stockCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStockDetails", new object[] {
                        clientId,
                        stockCode}, callback, asyncState);
        }
        
        public StockDto[] EndGetStockDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// This looks up by numeric id but still returns an array. Callers reading the first item
        /// must first check for null and zero length.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetStockDetailsById", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetStockDetailsById(int stockId) {
            object[] results = this.Invoke("GetStockDetailsById", new object[] {
                        stockId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetStockDetailsById(int stockId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStockDetailsById", new object[] {
                        stockId}, callback, asyncState);
        }
        
        public StockDto[] EndGetStockDetailsById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// warehouseId comes first, then userId. This suffix-A variant sends no shortage flag and
        /// returns no out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetUsersAvailablePicksA", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetUsersAvailablePicksA(int warehouseId, int userId) {
            object[] results = this.Invoke("GetUsersAvailablePicksA", new object[] {
                        warehouseId,
                        userId});
            return ((PickDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetUsersAvailablePicksA(int warehouseId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUsersAvailablePicksA", new object[] {
                        warehouseId,
                        userId}, callback, asyncState);
        }
        
        public PickDto[] EndGetUsersAvailablePicksA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// includeShortages is sent. The PickDto array comes back at index 0 and shortPicks at
        /// index 1. shortPicks is assigned before the return, so it is set whenever the method
        /// returns normally.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetUsersAvailablePicksB", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetUsersAvailablePicksB(int warehouseId, int userId, bool includeShortages, out int[] shortPicks) {
            // Three values are sent. shortPicks has no slot here because it exists only in the
            // reply.
            object[] results = this.Invoke("GetUsersAvailablePicksB", new object[] {
                        warehouseId,
                        userId,
                        includeShortages});
            // shortPicks is read from the first out element of the reply. Like any array from the
            // serializer, it can be null when that element is missing.
            shortPicks = ((int[])(results[1]));
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// The Begin form has no shortPicks parameter. The out array can only be obtained from
        /// EndGetUsersAvailablePicksB.
        /// </summary>
        public System.IAsyncResult BeginGetUsersAvailablePicksB(int warehouseId, int userId, bool includeShortages, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUsersAvailablePicksB", new object[] {
                        warehouseId,
                        userId,
                        includeShortages}, callback, asyncState);
        }
        
        /// <summary>
        /// This reads shortPicks from index 1 and the picks from index 0, the same layout as the
        /// blocking form.
        /// </summary>
        public PickDto[] EndGetUsersAvailablePicksB(System.IAsyncResult asyncResult, out int[] shortPicks) {
            object[] results = this.EndInvoke(asyncResult);
            shortPicks = ((int[])(results[1]));
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// includeAll and includeStock are two adjacent bools, so swapping them compiles and sends
        /// the wrong flags. Keep the order consignmentId, includeAll, includeStock.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetPicksByConsignment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickDto[] GetPicksByConsignment(int consignmentId, bool includeAll, bool includeStock) {
            object[] results = this.Invoke("GetPicksByConsignment", new object[] {
                        consignmentId,
                        includeAll,
                        includeStock});
            return ((PickDto[])(results[0]));
        }
        
        /// <summary>
        /// The Begin form must keep the same flag order as the blocking method, or the two paths
        /// send different requests from identical-looking calls.
        /// </summary>
        public System.IAsyncResult BeginGetPicksByConsignment(int consignmentId, bool includeAll, bool includeStock, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPicksByConsignment", new object[] {
                        consignmentId,
                        includeAll,
                        includeStock}, callback, asyncState);
        }
        
        public PickDto[] EndGetPicksByConsignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PickDto[])(results[0]));
        }

		/// <summary>
		/// application is a free string sent as given. The reply is one VersionDto, and the
		/// reference cast passes null through.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetVersionInfo", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public VersionDto GetVersionInfo(string application) {
            object[] results = this.Invoke("GetVersionInfo", new object[] {
                        application});
            return ((VersionDto)(results[0]));
        }
        
        public System.IAsyncResult BeginGetVersionInfo(string application, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVersionInfo", new object[] {
                        application}, callback, asyncState);
        }
        
        public VersionDto EndGetVersionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VersionDto)(results[0]));
        }
        
        /// <summary>
        /// One userId is sent and a WarehouseDto array comes back, which can be null when the reply
        /// omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetWarehousesForUser", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WarehouseDto[] GetWarehousesForUser(int userId) {
            object[] results = this.Invoke("GetWarehousesForUser", new object[] {
                        userId});
            return ((WarehouseDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetWarehousesForUser(int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWarehousesForUser", new object[] {
                        userId}, callback, asyncState);
        }
        
        public WarehouseDto[] EndGetWarehousesForUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WarehouseDto[])(results[0]));
        }
        
        /// <summary>
        /// This returns every LocationDto the service lists for the warehouse. Nothing filters or
        /// sorts them on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetWarehouseLocations", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LocationDto[] GetWarehouseLocations(int warehouseId) {
            object[] results = this.Invoke("GetWarehouseLocations", new object[] {
                        warehouseId});
            return ((LocationDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetWarehouseLocations(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWarehouseLocations", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public LocationDto[] EndGetWarehouseLocations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationDto[])(results[0]));
        }
        
        /// <summary>
        /// The name comes back as a plain string. A null reply passes through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetWarehouseName", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWarehouseName(int warehouseId) {
            object[] results = this.Invoke("GetWarehouseName", new object[] {
                        warehouseId});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetWarehouseName(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWarehouseName", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public string EndGetWarehouseName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is nillable like AvailableToPickInLocation. A nil reply comes back as null, and a
        /// reply of 42 as 42.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetReturnLocation", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> GetReturnLocation(int warehouseId) {
            object[] results = this.Invoke("GetReturnLocation", new object[] {
                        warehouseId});
            // The Nullable<int> cast is what lets the nil case through. Callers test HasValue
            // before using the location id.
            return ((System.Nullable<int>)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReturnLocation(int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReturnLocation", new object[] {
                        warehouseId}, callback, asyncState);
        }
        
        public System.Nullable<int> EndGetReturnLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <summary>
        /// locType is serialized as a WarehouseLocationType member name. As with every enum in this
        /// class, a value outside the defined members makes serialization throw before the request
        /// leaves.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetWarehouseLocationByType", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WarehouseLocationDTO GetWarehouseLocationByType(int warehouseId, WarehouseLocationType locType) {
            object[] results = this.Invoke("GetWarehouseLocationByType", new object[] {
                        warehouseId,
                        locType});
            return ((WarehouseLocationDTO)(results[0]));
        }
        
        public System.IAsyncResult BeginGetWarehouseLocationByType(int warehouseId, WarehouseLocationType locType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWarehouseLocationByType", new object[] {
                        warehouseId,
                        locType}, callback, asyncState);
        }
        
        public WarehouseLocationDTO EndGetWarehouseLocationByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WarehouseLocationDTO)(results[0]));
        }
        
        /// <summary>
        /// This sends userId and pin and returns a nillable DateTime. A nil reply yields null, so
        /// callers test HasValue. This class stores nothing from the reply, so later calls carry no
        /// login state from this one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/MobileLogin", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MobileLogin(int userId, string pin) {
            // The pin string is placed in the request exactly as given, with no trimming or checks
            // on this side.
            object[] results = this.Invoke("MobileLogin", new object[] {
                        userId,
                        pin});
            return ((System.Nullable<System.DateTime>)(results[0]));
        }
        
        /// <summary>
        /// The async form sends the same two values. The DateTime? result is read by
        /// EndMobileLogin.
        /// </summary>
        public System.IAsyncResult BeginMobileLogin(int userId, string pin, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MobileLogin", new object[] {
                        userId,
                        pin}, callback, asyncState);
        }
        
        public System.Nullable<System.DateTime> EndMobileLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Nullable<System.DateTime>)(results[0]));
        }
        
        /// <summary>
        /// All seven inputs are int, sent in the order userId, pickId, stockId, locFrom, locInto,
        /// expected, quantity. The compiler cannot catch a swap such as locFrom with locInto. The
        /// int result is unboxed from index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessReturnMove", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessReturnMove(int userId, int pickId, int stockId, int locFrom, int locInto, int expected, int quantity) {
            object[] results = this.Invoke("ProcessReturnMove", new object[] {
                        userId,
                        pickId,
                        stockId,
                        locFrom,
                        locInto,
                        expected,
                        quantity});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The Begin form repeats the same seven-int order. Both lists must change together if the
        /// signature changes.
        /// </summary>
        public System.IAsyncResult BeginProcessReturnMove(int userId, int pickId, int stockId, int locFrom, int locInto, int expected, int quantity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessReturnMove", new object[] {
                        userId,
                        pickId,
                        stockId,
                        locFrom,
                        locInto,
                        expected,
                        quantity}, callback, asyncState);
        }
        
        public int EndProcessReturnMove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The order differs from ProcessReturnMove: here fromId and intoId come before stockId,
        /// and pickId comes last after quantity. All six are int, so a mismatch compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessReturns", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessReturns(int userId, int fromId, int intoId, int stockId, int quantity, int pickId) {
            object[] results = this.Invoke("ProcessReturns", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        quantity,
                        pickId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// pickId is the last of the six ints in this async form as well.
        /// </summary>
        public System.IAsyncResult BeginProcessReturns(int userId, int fromId, int intoId, int stockId, int quantity, int pickId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessReturns", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        quantity,
                        pickId}, callback, asyncState);
        }
        
        public bool EndProcessReturns(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The shape is the same as ProcessReturns, with stockDeliveryId in the last slot instead
        /// of pickId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessPuttingAway", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessPuttingAway(int userId, int fromId, int intoId, int stockId, int quantity, int stockDeliveryId) {
            object[] results = this.Invoke("ProcessPuttingAway", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        quantity,
                        stockDeliveryId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginProcessPuttingAway(int userId, int fromId, int intoId, int stockId, int quantity, int stockDeliveryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessPuttingAway", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        quantity,
                        stockDeliveryId}, callback, asyncState);
        }
        
        public bool EndProcessPuttingAway(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// stock is a StockDto array serialized in order as one element, followed by pickId, userId
        /// and warehouseId. The blocking call serializes the items' state at the moment of the
        /// call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessReturnStockCount", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessReturnStockCount(StockDto[] stock, int pickId, int userId, int warehouseId) {
            object[] results = this.Invoke("ProcessReturnStockCount", new object[] {
                        stock,
                        pickId,
                        userId,
                        warehouseId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The same four values are sent without blocking. The bool reply comes from
        /// EndProcessReturnStockCount.
        /// </summary>
        public System.IAsyncResult BeginProcessReturnStockCount(StockDto[] stock, int pickId, int userId, int warehouseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessReturnStockCount", new object[] {
                        stock,
                        pickId,
                        userId,
                        warehouseId}, callback, asyncState);
        }
        
        public bool EndProcessReturnStockCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// pdaLocQty and pdaReqMoveQty are the last two ints. Both are sent as given and neither is
        /// compared or checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/StockMovement", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StockMovement(int userId, int fromId, int intoId, int stockId, int pdaLocQty, int pdaReqMoveQty) {
            object[] results = this.Invoke("StockMovement", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        pdaLocQty,
                        pdaReqMoveQty});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The async form sends the same six ints in the same order. The bool is only available
        /// from EndStockMovement.
        /// </summary>
        public System.IAsyncResult BeginStockMovement(int userId, int fromId, int intoId, int stockId, int pdaLocQty, int pdaReqMoveQty, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StockMovement", new object[] {
                        userId,
                        fromId,
                        intoId,
                        stockId,
                        pdaLocQty,
                        pdaReqMoveQty}, callback, asyncState);
        }
        
        public bool EndStockMovement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Eight ints are sent in the order pickId, userId, stockId, locationId, warehouseId,
        /// totalRequired, pdaPickedQty, pdaRequestingQty. pickId leads here, whereas most movement
        /// calls start with userId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessPickedStockItem", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessPickedStockItem(int pickId, int userId, int stockId, int locationId, int warehouseId, int totalRequired, int pdaPickedQty, int pdaRequestingQty) {
            object[] results = this.Invoke("ProcessPickedStockItem", new object[] {
                        pickId,
                        userId,
                        stockId,
                        locationId,
                        warehouseId,
                        totalRequired,
                        pdaPickedQty,
                        pdaRequestingQty});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Begin form keeps that eight-int order. A reorder in one list without the other sends
        /// mismatched values.
        /// </summary>
        public System.IAsyncResult BeginProcessPickedStockItem(int pickId, int userId, int stockId, int locationId, int warehouseId, int totalRequired, int pdaPickedQty, int pdaRequestingQty, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessPickedStockItem", new object[] {
                        pickId,
                        userId,
                        stockId,
                        locationId,
                        warehouseId,
                        totalRequired,
                        pdaPickedQty,
                        pdaRequestingQty}, callback, asyncState);
        }
        
        public bool EndProcessPickedStockItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The ids travel as one string in a single element. This client neither joins nor splits
        /// them, so the caller supplies the whole text and nothing here checks its format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/PrintConsignmentBulk", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintDeliveryLabelResult PrintConsignmentBulk(string commaSepConsignmentIds) {
            object[] results = this.Invoke("PrintConsignmentBulk", new object[] {
                        commaSepConsignmentIds});
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        public System.IAsyncResult BeginPrintConsignmentBulk(string commaSepConsignmentIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrintConsignmentBulk", new object[] {
                        commaSepConsignmentIds}, callback, asyncState);
        }
        
        public PrintDeliveryLabelResult EndPrintConsignmentBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        /// <summary>
        /// PrintConsignmentLabel takes a consignment id, while PrintDeliveryLabel takes a pick list
        /// id. Both have identical int,int signatures and return PrintDeliveryLabelResult, so
        /// calling the wrong one compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/PrintConsignmentLabel", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintDeliveryLabelResult PrintConsignmentLabel(int consignmentId, int pickerUserId) {
            object[] results = this.Invoke("PrintConsignmentLabel", new object[] {
                        consignmentId,
                        pickerUserId});
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        public System.IAsyncResult BeginPrintConsignmentLabel(int consignmentId, int pickerUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrintConsignmentLabel", new object[] {
                        consignmentId,
                        pickerUserId}, callback, asyncState);
        }
        
        public PrintDeliveryLabelResult EndPrintConsignmentLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        /// <summary>
        /// pickListId comes before pickerUserId. The result object may be null and is passed
        /// through by the reference cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/PrintDeliveryLabel", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintDeliveryLabelResult PrintDeliveryLabel(int pickListId, int pickerUserId) {
            object[] results = this.Invoke("PrintDeliveryLabel", new object[] {
                        pickListId,
                        pickerUserId});
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        public System.IAsyncResult BeginPrintDeliveryLabel(int pickListId, int pickerUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrintDeliveryLabel", new object[] {
                        pickListId,
                        pickerUserId}, callback, asyncState);
        }
        
        public PrintDeliveryLabelResult EndPrintDeliveryLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintDeliveryLabelResult)(results[0]));
        }
        
        /// <summary>
        /// signature is a byte array written as base64 text inside its element, so the bytes 1, 2,
        /// 3 go out as AQID. The string reply is returned unparsed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessCollection", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessCollection(int pickId, int userId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] signature) {
            object[] results = this.Invoke("ProcessCollection", new object[] {
                        pickId,
                        userId,
                        signature});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The async form encodes signature the same way, because serialization settings come from
        /// the attributed blocking method.
        /// </summary>
        public System.IAsyncResult BeginProcessCollection(int pickId, int userId, byte[] signature, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessCollection", new object[] {
                        pickId,
                        userId,
                        signature}, callback, asyncState);
        }
        
        public string EndProcessCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The request is the same as ProcessCollection, with consignmentId in place of pickId and
        /// the signature again sent as base64.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessConsignmentCollection", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessConsignmentCollection(int consignmentId, int userId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] signature) {
            object[] results = this.Invoke("ProcessConsignmentCollection", new object[] {
                        consignmentId,
                        userId,
                        signature});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginProcessConsignmentCollection(int consignmentId, int userId, byte[] signature, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessConsignmentCollection", new object[] {
                        consignmentId,
                        userId,
                        signature}, callback, asyncState);
        }
        
        public string EndProcessConsignmentCollection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
		/// <summary>
		/// overrideSafety is the only bool and comes last. activityId leads in the position other
		/// pick calls use for pickId, but the values are sent under the names declared here.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/ProcessPickItemOverride", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessPickItemOverride(int activityId, int userId, int stockId, int quantity, int locationId, int warehouseId, bool overrideSafety) {
            object[] results = this.Invoke("ProcessPickItemOverride", new object[] {
                        activityId,
                        userId,
                        stockId,
                        quantity,
                        locationId,
                        warehouseId,
                        overrideSafety});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginProcessPickItemOverride(int activityId, int userId, int stockId, int quantity, int locationId, int warehouseId, bool overrideSafety, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessPickItemOverride", new object[] {
                        activityId,
                        userId,
                        stockId,
                        quantity,
                        locationId,
                        warehouseId,
                        overrideSafety}, callback, asyncState);
        }
        
        public bool EndProcessPickItemOverride(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The parameter list is identical to AddToLocationBalance, so swapping the two methods
        /// compiles silently. Only the operation name and SOAPAction distinguish them on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetLocationBalance", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetLocationBalance(int userId, int warehouseId, int locationId, int stockId, int quantity) {
            object[] results = this.Invoke("SetLocationBalance", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSetLocationBalance(int userId, int warehouseId, int locationId, int stockId, int quantity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetLocationBalance", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity}, callback, asyncState);
        }
        
        public bool EndSetLocationBalance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This matches AddToLocationBalanceWithComment in every parameter. Only the operation name
        /// decides which server operation receives the comment.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetLocationBalanceWithComment", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment) {
            object[] results = this.Invoke("SetLocationBalanceWithComment", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity,
                        comment});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSetLocationBalanceWithComment(int userId, int warehouseId, int locationId, int stockId, int quantity, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetLocationBalanceWithComment", new object[] {
                        userId,
                        warehouseId,
                        locationId,
                        stockId,
                        quantity,
                        comment}, callback, asyncState);
        }
        
        public bool EndSetLocationBalanceWithComment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// status and typeId are plain ints passed through. This client does not check them against
        /// any set of values. The int result is unboxed from index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetReturnPickStatus", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetReturnPickStatus(int id, int userId, int status, int typeId) {
            object[] results = this.Invoke("SetReturnPickStatus", new object[] {
                        id,
                        userId,
                        status,
                        typeId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetReturnPickStatus(int id, int userId, int status, int typeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetReturnPickStatus", new object[] {
                        id,
                        userId,
                        status,
                        typeId}, callback, asyncState);
        }
        
        public int EndSetReturnPickStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This is the same as SetReturnPickStatus without typeId, so it sends three ints instead
        /// of four.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetReturnCountStatus", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetReturnCountStatus(int id, int userId, int status) {
            object[] results = this.Invoke("SetReturnCountStatus", new object[] {
                        id,
                        userId,
                        status});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetReturnCountStatus(int id, int userId, int status, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetReturnCountStatus", new object[] {
                        id,
                        userId,
                        status}, callback, asyncState);
        }
        
        public int EndSetReturnCountStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The signature is identical to SetReturnPickStatus. Only the operation name separates the
        /// two, so a wrong choice compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetDeliveryPickStatus", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetDeliveryPickStatus(int id, int userId, int status, int typeId) {
            object[] results = this.Invoke("SetDeliveryPickStatus", new object[] {
                        id,
                        userId,
                        status,
                        typeId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetDeliveryPickStatus(int id, int userId, int status, int typeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDeliveryPickStatus", new object[] {
                        id,
                        userId,
                        status,
                        typeId}, callback, asyncState);
        }
        
        public int EndSetDeliveryPickStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// pickId comes first, then userId. The StockDto array can be null when the reply omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetReturnStock", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetReturnStock(int pickId, int userId) {
            object[] results = this.Invoke("GetReturnStock", new object[] {
                        pickId,
                        userId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetReturnStock(int pickId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReturnStock", new object[] {
                        pickId,
                        userId}, callback, asyncState);
        }
        
        public StockDto[] EndGetReturnStock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
		/// <summary>
		/// This has the same inputs and return type as GetReturnStock but calls a different
		/// operation.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/GetReturnCountStock", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StockDto[] GetReturnCountStock(int pickId, int userId) {
            object[] results = this.Invoke("GetReturnCountStock", new object[] {
                        pickId,
                        userId});
            return ((StockDto[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetReturnCountStock(int pickId, int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReturnCountStock", new object[] {
                        pickId,
                        userId}, callback, asyncState);
        }
        
        public StockDto[] EndGetReturnCountStock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StockDto[])(results[0]));
        }
        
        /// <summary>
        /// extra and isBoxes follow status. extra is an unchecked int and isBoxes a bool, and the
        /// int result is unboxed from index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SetPickStatusDataNew", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPickStatusDataNew(int pickId, int userId, int status, int extra, bool isBoxes) {
            object[] results = this.Invoke("SetPickStatusDataNew", new object[] {
                        pickId,
                        userId,
                        status,
                        extra,
                        isBoxes});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetPickStatusDataNew(int pickId, int userId, int status, int extra, bool isBoxes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetPickStatusDataNew", new object[] {
                        pickId,
                        userId,
                        status,
                        extra,
                        isBoxes}, callback, asyncState);
        }
        
        public int EndSetPickStatusDataNew(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Five inputs are sent and five out values come back. The reply array holds the bool at
        /// index 0, then couriers, options, courierId, optionId and message at indices 1 to 5, in
        /// the order the out parameters are declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SuggestedConsignmentCourier", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SuggestedConsignmentCourier(int consignmentId, decimal weight, int length, int width, int height, out SelectionDto[] couriers, out SelectionDto[] options, out int courierId, out int optionId, out string message) {
            // Only the five inputs go into the request. None of the out parameters has a slot
            // here.
            object[] results = this.Invoke("SuggestedConsignmentCourier", new object[] {
                        consignmentId,
                        weight,
                        length,
                        width,
                        height});
            // The indices must follow the declared order of the out parameters. Reordering the
            // parameters without renumbering these lines would assign values to the wrong out
            // arguments or make a cast throw.
            couriers = ((SelectionDto[])(results[1]));
            options = ((SelectionDto[])(results[2]));
            // courierId and optionId are unboxed as int, so a null in those slots throws. The two
            // arrays and message accept null.
            courierId = ((int)(results[3]));
            optionId = ((int)(results[4]));
            message = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Begin form takes only the five inputs. All five out values are delivered by
        /// EndSuggestedConsignmentCourier.
        /// </summary>
        public System.IAsyncResult BeginSuggestedConsignmentCourier(int consignmentId, decimal weight, int length, int width, int height, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SuggestedConsignmentCourier", new object[] {
                        consignmentId,
                        weight,
                        length,
                        width,
                        height}, callback, asyncState);
        }
        
        /// <summary>
        /// This uses the same index layout as the blocking form, 0 for the bool and 1 to 5 for the
        /// outs, so both paths map a reply identically.
        /// </summary>
        public bool EndSuggestedConsignmentCourier(System.IAsyncResult asyncResult, out SelectionDto[] couriers, out SelectionDto[] options, out int courierId, out int optionId, out string message) {
            object[] results = this.EndInvoke(asyncResult);
            couriers = ((SelectionDto[])(results[1]));
            options = ((SelectionDto[])(results[2]));
            courierId = ((int)(results[3]));
            optionId = ((int)(results[4]));
            message = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// A consignment id goes in and one DimensionDto comes back. The reference cast lets a null
        /// reply through, so callers check before reading it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SuggestedConsignmentDimensions", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DimensionDto SuggestedConsignmentDimensions(int consignmentId) {
            object[] results = this.Invoke("SuggestedConsignmentDimensions", new object[] {
                        consignmentId});
            return ((DimensionDto)(results[0]));
        }
        
        public System.IAsyncResult BeginSuggestedConsignmentDimensions(int consignmentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SuggestedConsignmentDimensions", new object[] {
                        consignmentId}, callback, asyncState);
        }
        
        public DimensionDto EndSuggestedConsignmentDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DimensionDto)(results[0]));
        }
        
        /// <summary>
        /// This takes a pick list id where SuggestedConsignmentDimensions takes a consignment id.
        /// Both are int, so passing the wrong kind compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/SuggestedPickDimensions", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DimensionDto SuggestedPickDimensions(int pickListId) {
            object[] results = this.Invoke("SuggestedPickDimensions", new object[] {
                        pickListId});
            return ((DimensionDto)(results[0]));
        }
        
        public System.IAsyncResult BeginSuggestedPickDimensions(int pickListId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SuggestedPickDimensions", new object[] {
                        pickListId}, callback, asyncState);
        }
        
        public DimensionDto EndSuggestedPickDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DimensionDto)(results[0]));
        }
        
        /// <summary>
        /// The operation has no return value, so the result array from Invoke is ignored. A fault
        /// still surfaces as an exception, which is the only sign that the upload failed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vector.depot.example/UploadExceptions", RequestNamespace="http://vector.depot.example/", ResponseNamespace="http://vector.depot.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadExceptions(PdaException[] exceptions) {
            this.Invoke("UploadExceptions", new object[] {
                        exceptions});
        }
        
        /// <summary>
        /// With the async form, EndUploadExceptions is the only place a failure becomes visible,
        /// since the callback receives just the handle.
        /// </summary>
        public System.IAsyncResult BeginUploadExceptions(PdaException[] exceptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadExceptions", new object[] {
                        exceptions}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is called only for its effects: it waits for completion and rethrows any fault
        /// from the upload. Its array is discarded.
        /// </summary>
        public void EndUploadExceptions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
