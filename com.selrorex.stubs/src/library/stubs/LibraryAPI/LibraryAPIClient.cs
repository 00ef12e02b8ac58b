/*
 * Gives callers one typed C# method per operation of a document/literal SOAP web service, and
 * turns each call into an HTTP request and reply through SoapHttpClientProtocol. For each
 * operation there is a synchronous method that hands its arguments to Invoke and casts element 0
 * of the returned array. There is also a Begin/End pair that passes the same arguments to
 * BeginInvoke and reads the result back from EndInvoke. Invoke and BeginInvoke take the SOAP
 * action, namespaces and parameter layout from the synchronous method whose name they are given,
 * so that string, the method name and the argument order must stay in step. The only state is what
 * the base class holds, chiefly the Url set by the constructor, which every call on the instance
 * goes to.
 */
namespace com.selrorex.library.stubs.LibraryAPI {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The debugger steps over every method of the class. The binding attribute names the WSDL
    /// binding to which each SoapDocumentMethod below belongs. The three XmlInclude entries make
    /// AssetQuery, Entity and Dictionary known to XmlSerializer, so objects of those types can be
    /// written and read where a parameter, return value or field declares a base type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LibraryAPISoap", Namespace="http://www.selrorex.com/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dictionary))]
    public class LibraryAPIClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Only the endpoint is set; timeouts, credentials and proxy settings keep the base-class
        /// defaults. Url can be reassigned after construction to send every later call on this
        /// instance to another server.
        /// </summary>
        public LibraryAPIClient() {
            this.Url = "http://libraryserver.example/selrorex/Services/LibraryAPI.asmx";
        }
        
        /// <summary>
        /// Defines the message for notifyListeners. The first string is sent as the SOAPAction
        /// header. Wrapped style puts the Event argument inside an element named after the
        /// operation, in the request namespace. Literal use lets XmlSerializer lay out the Event
        /// from its type's own XML attributes, with no SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/notifyListeners", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void notifyListeners(Event @event) {
            // The string must equal this method's own name, because Invoke finds the attributes
            // above through it. The returned array is dropped since nothing comes back, but a SOAP
            // fault still throws SoapException and a network failure throws WebException.
            this.Invoke("notifyListeners", new object[] {
                        @event});
        }

        /// <summary>
        /// Sends the same request without blocking and returns at once. The callback, if not null,
        /// runs when the reply or failure arrives, and asyncState comes back through the
        /// IAsyncResult's AsyncState. The name given is that of the synchronous method, whose
        /// attributes still define the message.
        /// </summary>
        public virtual System.IAsyncResult BeginnotifyListeners(Event @event, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("notifyListeners", new object[] {
                        @event}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginnotifyListeners, waits if the call is still running,
        /// and rethrows any fault it hit. Because there is no return value, calling this is the
        /// only way the asynchronous form reports failure.
        /// </summary>
        public virtual void EndnotifyListeners(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return attribute marks the reply element as nillable. A reply carrying xsi:nil
        /// therefore reads as a null Profile instead of raising an error, and callers must check
        /// for null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfile", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual Profile getProfile(string profileURN) {
            // Invoke returns one array slot per value the reply carries. With no out or ref
            // parameters there is exactly one slot, holding the Profile.
            object[] results = this.Invoke("getProfile", new object[] {
                        profileURN});
            // A reference cast, so a nil reply passes through as null rather than throwing.
            return ((Profile)(results[0]));
        }
        
        /// <summary>
        /// profileURN is the only message part. callback and asyncState stay on the client and are
        /// never serialized.
        /// </summary>
        public virtual System.IAsyncResult BegingetProfile(string profileURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProfile", new object[] {
                        profileURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call from BegingetProfile finishes, then casts index 0 the same way
        /// getProfile does, so a nil reply is null here as well.
        /// </summary>
        public virtual Profile EndgetProfile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Profile)(results[0]));
        }
        
        /// <summary>
        /// Unlike the string and object operations, the return here carries no IsNullable, because
        /// it is an xsd boolean that always has a value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateGroup", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual bool updateGroup(OrgGroup og, string requestorURN) {
            // og goes first and requestorURN second. Invoke pairs array positions with the
            // method's declared parameters, so swapping them would put each value under the
            // other's element name.
            object[] results = this.Invoke("updateGroup", new object[] {
                        og,
                        requestorURN});
            // Unboxes the bool in slot 0. With a bool return type the reader produces a boxed
            // bool, so this cast matches.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The same two message arguments in the same order as updateGroup, followed by the two
        /// values that only drive the asynchronous completion.
        /// </summary>
        public virtual System.IAsyncResult BeginupdateGroup(OrgGroup og, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateGroup", new object[] {
                        og,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// The bool comes from the finished call. A fault raised while the request ran surfaces
        /// here, not at BeginupdateGroup.
        /// </summary>
        public virtual bool EndupdateGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The string return is nillable, so a nil reply becomes null. That is different from an
        /// empty element, which reads as an empty string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createGroup", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string createGroup(OrgGroup og, string requestorURN) {
            // Same og then requestorURN layout as updateGroup. A null argument is left out of the
            // request rather than sent as nil, because neither parameter is marked nillable.
            object[] results = this.Invoke("createGroup", new object[] {
                        og,
                        requestorURN});
            // No conversion happens: slot 0 is either the deserialized text or null.
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BegincreateGroup(OrgGroup og, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createGroup", new object[] {
                        og,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same string, or null, that createGroup would have returned for this request.
        /// </summary>
        public virtual string EndcreateGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Message layout for updateUser: a User object and a requestor string, with no return
        /// element in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateUser", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void updateUser(User user, string requestorURN) {
            // user precedes requestorURN. The call ends when an empty response arrives, or throws
            // on a fault.
            this.Invoke("updateUser", new object[] {
                        user,
                        requestorURN});
        }
        
        /// <summary>
        /// Only user and requestorURN are serialized; the last two arguments configure completion.
        /// </summary>
        public virtual System.IAsyncResult BeginupdateUser(User user, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateUser", new object[] {
                        user,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Has no value to return, yet it must still be called to finish the operation and observe
        /// any exception.
        /// </summary>
        public virtual void EndupdateUser(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// A nillable User return means a reply with no user content comes back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUser", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual User getUser(string libraryId, string account) {
            // Both parameters are strings, so a reordered array would still compile and run while
            // sending libraryId as account and the reverse. The order must follow the signature.
            object[] results = this.Invoke("getUser", new object[] {
                        libraryId,
                        account});
            // Slot 0 holds the User or null; any other type there would throw
            // InvalidCastException.
            return ((User)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetUser(string libraryId, string account, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUser", new object[] {
                        libraryId,
                        account}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends BegingetUser and applies the same null-capable cast as getUser.
        /// </summary>
        public virtual User EndgetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((User)(results[0]));
        }
        
        /// <summary>
        /// Returns a non-nillable xsd boolean, like updateGroup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateProject", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual bool updateProject(Project project, string requestorURN) {
            // project, then requestorURN. The Project object is written through its own XML
            // serialization attributes.
            object[] results = this.Invoke("updateProject", new object[] {
                        project,
                        requestorURN});
            // Unboxing cast to bool on the single result slot.
            return ((bool)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginupdateProject(Project project, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateProject", new object[] {
                        project,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any SOAP or transport error from the call, then unboxes the bool.
        /// </summary>
        public virtual bool EndupdateProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Nillable string result, so null is a possible outcome and must be handled by callers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createUser", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string createUser(User user, string requestorURN) {
            // user then requestorURN, the same shape as updateUser but with a value in the reply.
            object[] results = this.Invoke("createUser", new object[] {
                        user,
                        requestorURN});
            // The returned string is passed through unchanged, or null when the reply was nil.
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BegincreateUser(User user, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createUser", new object[] {
                        user,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// The same cast as createUser, applied to the finished asynchronous call.
        /// </summary>
        public virtual string EndcreateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// createProject mirrors createUser with a Project argument and a nillable string reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createProject", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string createProject(Project project, string requestorURN) {
            // project is element 0 and requestorURN element 1 of the wrapped request.
            object[] results = this.Invoke("createProject", new object[] {
                        project,
                        requestorURN});
            // null or the reply text, with no conversion.
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BegincreateProject(Project project, string requestorURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createProject", new object[] {
                        project,
                        requestorURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegincreateProject; an exception stored while the call ran is thrown here.
        /// </summary>
        public virtual string EndcreateProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// XmlArray with IsNullable on the return means a nil reply yields null, while a reply
        /// element with no items yields an empty array. Callers must handle both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishTemplates", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] getPublishTemplates(string libraryId, string orgGroupName) {
            // libraryId then orgGroupName, both strings, so only the array order keeps them apart.
            object[] results = this.Invoke("getPublishTemplates", new object[] {
                        libraryId,
                        orgGroupName});
            // The serializer builds a string[] for this return type, and it is cast directly.
            return ((string[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetPublishTemplates(string libraryId, string orgGroupName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPublishTemplates", new object[] {
                        libraryId,
                        orgGroupName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same null-or-array result as getPublishTemplates once the call completes.
        /// </summary>
        public virtual string[] EndgetPublishTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// A nullable User array: null for a nil reply, zero length for an empty one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUsers", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual User[] getUsers(string libraryId) {
            // The single libraryId argument becomes the only child of the getUsers wrapper
            // element.
            object[] results = this.Invoke("getUsers", new object[] {
                        libraryId});
            // Each array element is a User deserialized from the reply. The array is returned as
            // is, not copied.
            return ((User[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetUsers(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUsers", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until BegingetUsers completes, then casts the one slot to User[].
        /// </summary>
        public virtual User[] EndgetUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((User[])(results[0]));
        }
        
        /// <summary>
        /// Same array-return rules: nil gives null, and no items gives an empty AssetView array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetViews", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetView[] getAssetViews(string libraryId) {
            // libraryId is the sole message part.
            object[] results = this.Invoke("getAssetViews", new object[] {
                        libraryId});
            // A direct cast; no filtering or sorting happens on the client.
            return ((AssetView[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetViews(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetViews", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous getAssetViews and returns the array or null.
        /// </summary>
        public virtual AssetView[] EndgetAssetViews(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetView[])(results[0]));
        }
        
        /// <summary>
        /// getProfiles returns a nillable Profile array, the list form of getProfile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfiles", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual Profile[] getProfiles(string libraryId) {
            // Only libraryId is sent, unlike getProfile, which is keyed by profileURN.
            object[] results = this.Invoke("getProfiles", new object[] {
                        libraryId});
            // null, empty or populated, exactly as deserialized.
            return ((Profile[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProfiles(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProfiles", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// Same cast as getProfiles on the completed call's single result.
        /// </summary>
        public virtual Profile[] EndgetProfiles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Profile[])(results[0]));
        }
        
        /// <summary>
        /// Single OrgGroup return, nillable, so a missing group can arrive as null instead of a
        /// fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getOrganizationalGroup", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual OrgGroup getOrganizationalGroup(string libraryId, string groupname) {
            // libraryId then groupname, both strings; their order in the array is what sets their
            // element names.
            object[] results = this.Invoke("getOrganizationalGroup", new object[] {
                        libraryId,
                        groupname});
            // A reference cast that lets null through.
            return ((OrgGroup)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetOrganizationalGroup(string libraryId, string groupname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrganizationalGroup", new object[] {
                        libraryId,
                        groupname}, callback, asyncState);
        }
        
        /// <summary>
        /// The asynchronous counterpart returns the OrgGroup, or null, once the reply is in.
        /// </summary>
        public virtual OrgGroup EndgetOrganizationalGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrgGroup)(results[0]));
        }
        
        /// <summary>
        /// Nillable Project reply for a given library and project name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProject", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual Project getProject(string libraryId, string projectname) {
            // libraryId then projectname. Swapping two string values here would compile without
            // complaint.
            object[] results = this.Invoke("getProject", new object[] {
                        libraryId,
                        projectname});
            // Returns whatever Project the reply described, or null.
            return ((Project)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProject(string libraryId, string projectname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProject", new object[] {
                        libraryId,
                        projectname}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for BegingetProject's call and casts slot 0 like getProject.
        /// </summary>
        public virtual Project EndgetProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Project)(results[0]));
        }
        
        /// <summary>
        /// getProjects2 is a separate operation from getProjects further down, with its own SOAP
        /// action and its own return type, Project[].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjects2", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual Project[] getProjects2(string libraryId) {
            // Takes only libraryId, where getProjects takes libraryID and userID.
            object[] results = this.Invoke("getProjects2", new object[] {
                        libraryId});
            // Cast to Project[]; nil becomes null.
            return ((Project[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProjects2(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProjects2", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the asynchronous getProjects2 call and returns its array.
        /// </summary>
        public virtual Project[] EndgetProjects2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Project[])(results[0]));
        }
        
        /// <summary>
        /// Nillable OrgGroup array, the collection form of getOrganizationalGroup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getOrganizationalGroups", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual OrgGroup[] getOrganizationalGroups(string libraryId) {
            // libraryId alone selects what is returned.
            object[] results = this.Invoke("getOrganizationalGroups", new object[] {
                        libraryId});
            // Returns the array or null without change.
            return ((OrgGroup[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetOrganizationalGroups(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrganizationalGroups", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// The same result handling after the asynchronous call completes.
        /// </summary>
        public virtual OrgGroup[] EndgetOrganizationalGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrgGroup[])(results[0]));
        }
        
        /// <summary>
        /// A void operation whose single argument is an AssetQueryIdentifier, the identifier type
        /// shared by several query operations below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/renameAssetQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void renameAssetQuery(AssetQueryIdentifier iden) {
            // The reply carries no value, so only an exception signals that the request failed.
            this.Invoke("renameAssetQuery", new object[] {
                        iden});
        }
        
        /// <summary>
        /// Starts renameAssetQuery without blocking; the identifier is serialized when the request
        /// is sent.
        /// </summary>
        public virtual System.IAsyncResult BeginrenameAssetQuery(AssetQueryIdentifier iden, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("renameAssetQuery", new object[] {
                        iden}, callback, asyncState);
        }
        
        /// <summary>
        /// Required to surface any fault from the asynchronous rename.
        /// </summary>
        public virtual void EndrenameAssetQuery(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns a nillable Note array for the query named by iden.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetQueryNotes", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual Note[] getAssetQueryNotes(AssetQueryIdentifier iden) {
            // iden is written through AssetQueryIdentifier's own XML mapping inside the wrapper
            // element.
            object[] results = this.Invoke("getAssetQueryNotes", new object[] {
                        iden});
            // Note[] or null, passed back as deserialized.
            return ((Note[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetQueryNotes(AssetQueryIdentifier iden, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetQueryNotes", new object[] {
                        iden}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetAssetQueryNotes and casts its one result slot.
        /// </summary>
        public virtual Note[] EndgetAssetQueryNotes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Note[])(results[0]));
        }
        
        /// <summary>
        /// Sends an identifier plus a Note array and expects no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/addNotesToAssetQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void addNotesToAssetQuery(AssetQueryIdentifier iden, Note[] notes) {
            // iden is element 0 and notes element 1. A null notes array is left out of the
            // message, while an empty one is sent as an empty wrapper element.
            this.Invoke("addNotesToAssetQuery", new object[] {
                        iden,
                        notes});
        }
        
        /// <summary>
        /// Both the identifier and the array travel in the request; callback and asyncState do not.
        /// </summary>
        public virtual System.IAsyncResult BeginaddNotesToAssetQuery(AssetQueryIdentifier iden, Note[] notes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addNotesToAssetQuery", new object[] {
                        iden,
                        notes}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing; call it to end the operation and catch any fault.
        /// </summary>
        public virtual void EndaddNotesToAssetQuery(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The only operation here that takes an int parameter, listenerId, which is sent as an xsd
        /// int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void removeListener(string libraryId, int listenerId) {
            // libraryId, then the boxed listenerId. The boxing happens when the array is built,
            // and Invoke reads the int back out by position.
            this.Invoke("removeListener", new object[] {
                        libraryId,
                        listenerId});
        }
        
        /// <summary>
        /// The same string and int in the same order, followed by the completion arguments.
        /// </summary>
        public virtual System.IAsyncResult BeginremoveListener(string libraryId, int listenerId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeListener", new object[] {
                        libraryId,
                        listenerId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes removeListener and rethrows any error from it.
        /// </summary>
        public virtual void EndremoveListener(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends five values and reads back an int. The int return carries no IsNullable because a
        /// value type always has a value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerListener", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual int registerListener(string libraryId, string[] propertyKeys, string[] propertyValues, EventFilter eventFilter, int retryAttemptsAllowed) {
            // Positions 0 to 4 must be libraryId, propertyKeys, propertyValues, eventFilter and
            // retryAttemptsAllowed, in that order. The two string arrays are sent as separate
            // elements, and nothing here checks that they have equal length.
            object[] results = this.Invoke("registerListener", new object[] {
                        libraryId,
                        propertyKeys,
                        propertyValues,
                        eventFilter,
                        retryAttemptsAllowed});
            // Unboxes the int from slot 0. For example, a reply element holding 42 arrives as a
            // boxed 42 and is returned as 42.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The five message arguments come first, then callback and asyncState, which the base
        /// class keeps for completion.
        /// </summary>
        public virtual System.IAsyncResult BeginregisterListener(string libraryId, string[] propertyKeys, string[] propertyValues, EventFilter eventFilter, int retryAttemptsAllowed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerListener", new object[] {
                        libraryId,
                        propertyKeys,
                        propertyValues,
                        eventFilter,
                        retryAttemptsAllowed}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the reply, rethrows faults, and unboxes the returned int just as
        /// registerListener does.
        /// </summary>
        public virtual int EndregisterListener(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// A nillable ClassifierCriteria array keyed by a library and a project name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfileClassificationCriteria", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ClassifierCriteria[] getProfileClassificationCriteria(string libraryId, string projectName) {
            // libraryId then projectName; both are plain strings, so order alone separates them.
            object[] results = this.Invoke("getProfileClassificationCriteria", new object[] {
                        libraryId,
                        projectName});
            // Cast to ClassifierCriteria[]; a nil reply yields null.
            return ((ClassifierCriteria[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProfileClassificationCriteria(string libraryId, string projectName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProfileClassificationCriteria", new object[] {
                        libraryId,
                        projectName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the array from the finished asynchronous call.
        /// </summary>
        public virtual ClassifierCriteria[] EndgetProfileClassificationCriteria(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClassifierCriteria[])(results[0]));
        }
        
        /// <summary>
        /// Sends a ModelBasedQuery object and gets back a nillable array of
        /// ModelBasedQueryResultAsset, the same element type getModelBasedQueryResult and
        /// getAssetsByIC return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/runTransientModelBasedQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ModelBasedQueryResultAsset[] runTransientModelBasedQuery(ModelBasedQuery externalTCS) {
            // externalTCS is serialized whole as the only child of the wrapper.
            object[] results = this.Invoke("runTransientModelBasedQuery", new object[] {
                        externalTCS});
            // null, empty or a populated array, returned directly.
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BeginrunTransientModelBasedQuery(ModelBasedQuery externalTCS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("runTransientModelBasedQuery", new object[] {
                        externalTCS}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous runTransientModelBasedQuery and casts its result.
        /// </summary>
        public virtual ModelBasedQueryResultAsset[] EndrunTransientModelBasedQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// The StandardQuery counterpart of runTransientModelBasedQuery, returning
        /// AssetQueryResultAsset items instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/runTransientStandardQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] runTransientStandardQuery(StandardQuery externalTAQ) {
            // externalTAQ is the sole request part.
            object[] results = this.Invoke("runTransientStandardQuery", new object[] {
                        externalTAQ});
            // A direct cast to AssetQueryResultAsset[]; nil maps to null.
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BeginrunTransientStandardQuery(StandardQuery externalTAQ, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("runTransientStandardQuery", new object[] {
                        externalTAQ}, callback, asyncState);
        }
        
        /// <summary>
        /// Same handling as runTransientStandardQuery once the asynchronous call completes.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndrunTransientStandardQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// A nillable ProjectUser return chosen by three strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjectUser", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual ProjectUser getProjectUser(string libraryID, string projectURN, string userAccount) {
            // libraryID, projectURN, userAccount: three strings whose order in this array fixes
            // which element each one fills.
            object[] results = this.Invoke("getProjectUser", new object[] {
                        libraryID,
                        projectURN,
                        userAccount});
            // Returns the ProjectUser or null.
            return ((ProjectUser)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProjectUser(string libraryID, string projectURN, string userAccount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProjectUser", new object[] {
                        libraryID,
                        projectURN,
                        userAccount}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends BegingetProjectUser and casts slot 0 identically.
        /// </summary>
        public virtual ProjectUser EndgetProjectUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectUser)(results[0]));
        }
        
        /// <summary>
        /// Returns a single nillable AssetLicense, the same type acquireAsset returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetLicense", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AssetLicense getAssetLicense(string libraryId, string projecURN, string assetURN) {
            // Order is libraryId, projecURN, assetURN. The middle parameter's name is used here as
            // it stands, and Invoke takes element names from the method's parameters.
            object[] results = this.Invoke("getAssetLicense", new object[] {
                        libraryId,
                        projecURN,
                        assetURN});
            // AssetLicense or null, passed through.
            return ((AssetLicense)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetLicense(string libraryId, string projecURN, string assetURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetLicense", new object[] {
                        libraryId,
                        projecURN,
                        assetURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getAssetLicense and applies the same cast.
        /// </summary>
        public virtual AssetLicense EndgetAssetLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetLicense)(results[0]));
        }
        
        /// <summary>
        /// Five string inputs, one nillable AssetLicense output.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/acquireAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual AssetLicense acquireAsset(string libraryId, string projecURN, string userID, string assetURN, string comment) {
            // libraryId, projecURN, userID, assetURN, comment. All five are strings, so a
            // reordered array runs without error and silently sends values under the wrong names.
            object[] results = this.Invoke("acquireAsset", new object[] {
                        libraryId,
                        projecURN,
                        userID,
                        assetURN,
                        comment});
            // The license from the reply, or null when it is nil.
            return ((AssetLicense)(results[0]));
        }
        
        /// <summary>
        /// The five strings in the same order as acquireAsset, then the two completion arguments.
        /// </summary>
        public virtual System.IAsyncResult BeginacquireAsset(string libraryId, string projecURN, string userID, string assetURN, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("acquireAsset", new object[] {
                        libraryId,
                        projecURN,
                        userID,
                        assetURN,
                        comment}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault and returns the AssetLicense from the finished call.
        /// </summary>
        public virtual AssetLicense EndacquireAsset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetLicense)(results[0]));
        }
        
        /// <summary>
        /// A nillable DisplayAsset array for a library and project.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAcquiredAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual DisplayAsset[] getAcquiredAssets(string libraryId, string projecURN) {
            // libraryId then projecURN.
            object[] results = this.Invoke("getAcquiredAssets", new object[] {
                        libraryId,
                        projecURN});
            // Returns the array or null exactly as deserialized.
            return ((DisplayAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAcquiredAssets(string libraryId, string projecURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAcquiredAssets", new object[] {
                        libraryId,
                        projecURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the asynchronous getAcquiredAssets call.
        /// </summary>
        public virtual DisplayAsset[] EndgetAcquiredAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DisplayAsset[])(results[0]));
        }
        
        /// <summary>
        /// Returns a nillable string array from one libraryId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetQueryStatuses", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] getAssetQueryStatuses(string libraryId) {
            // A single-argument wrapper, like getUsers and getAssetViews.
            object[] results = this.Invoke("getAssetQueryStatuses", new object[] {
                        libraryId});
            // Cast to string[]; callers should treat null and empty as separate outcomes.
            return ((string[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetQueryStatuses(string libraryId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetQueryStatuses", new object[] {
                        libraryId}, callback, asyncState);
        }
        
        /// <summary>
        /// Same cast after BegingetAssetQueryStatuses completes.
        /// </summary>
        public virtual string[] EndgetAssetQueryStatuses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// A nillable DisplayAsset array, the same element type as getAcquiredAssets but keyed by a
        /// user instead of a project.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getSubscribedAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual DisplayAsset[] getSubscribedAssets(string libraryId, string userID) {
            // libraryId then userID.
            object[] results = this.Invoke("getSubscribedAssets", new object[] {
                        libraryId,
                        userID});
            // Returns the array or null.
            return ((DisplayAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetSubscribedAssets(string libraryId, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSubscribedAssets", new object[] {
                        libraryId,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getSubscribedAssets and returns its array.
        /// </summary>
        public virtual DisplayAsset[] EndgetSubscribedAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DisplayAsset[])(results[0]));
        }
        
        /// <summary>
        /// Void operation taking a string array plus two strings. Note that the array comes first,
        /// unlike most operations here, which lead with a library or project value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeUserNotificationRegistration", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void removeUserNotificationRegistration(string[] assetURNs, string libraryID, string userID) {
            // assetURNs, libraryID, userID in that order. A null assetURNs is omitted from the
            // request and an empty one is sent with no items.
            this.Invoke("removeUserNotificationRegistration", new object[] {
                        assetURNs,
                        libraryID,
                        userID});
        }
        
        /// <summary>
        /// The same three message arguments precede callback and asyncState.
        /// </summary>
        public virtual System.IAsyncResult BeginremoveUserNotificationRegistration(string[] assetURNs, string libraryID, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("removeUserNotificationRegistration", new object[] {
                        assetURNs,
                        libraryID,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return; call it to detect failure of the asynchronous call.
        /// </summary>
        public virtual void EndremoveUserNotificationRegistration(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes the same argument shape as removeUserNotificationRegistration, under a different
        /// SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerForNotification", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void registerForNotification(string[] assetURNs, string libraryID, string userID) {
            // assetURNs, libraryID, userID. The positions match
            // removeUserNotificationRegistration, so the two calls can be built from the same
            // values.
            this.Invoke("registerForNotification", new object[] {
                        assetURNs,
                        libraryID,
                        userID});
        }
        
        /// <summary>
        /// Starts registerForNotification without blocking.
        /// </summary>
        public virtual System.IAsyncResult BeginregisterForNotification(string[] assetURNs, string libraryID, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerForNotification", new object[] {
                        assetURNs,
                        libraryID,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and rethrows any SOAP or network error from it.
        /// </summary>
        public virtual void EndregisterForNotification(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Searches by a string and returns a nillable ResultAssetQuery array, the same type
        /// getStandardQueriesByName returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueriesByName", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ResultAssetQuery[] getModelBasedQueriesByName(string searchString, string projectURN, string userID) {
            // searchString, projectURN, userID; three strings, so order must match the signature
            // exactly.
            object[] results = this.Invoke("getModelBasedQueriesByName", new object[] {
                        searchString,
                        projectURN,
                        userID});
            // Cast to ResultAssetQuery[]; a nil reply gives null.
            return ((ResultAssetQuery[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetModelBasedQueriesByName(string searchString, string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModelBasedQueriesByName", new object[] {
                        searchString,
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous search and returns its array.
        /// </summary>
        public virtual ResultAssetQuery[] EndgetModelBasedQueriesByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResultAssetQuery[])(results[0]));
        }
        
        /// <summary>
        /// The standard-query form of getModelBasedQueriesByName, with the same parameters and
        /// return type but a different action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueriesByName", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ResultAssetQuery[] getStandardQueriesByName(string searchString, string projectURN, string userID) {
            // searchString, projectURN, userID in signature order.
            object[] results = this.Invoke("getStandardQueriesByName", new object[] {
                        searchString,
                        projectURN,
                        userID});
            // Returns the array, empty array or null from the reply.
            return ((ResultAssetQuery[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetStandardQueriesByName(string searchString, string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardQueriesByName", new object[] {
                        searchString,
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Same result handling once BegingetStandardQueriesByName's call finishes.
        /// </summary>
        public virtual ResultAssetQuery[] EndgetStandardQueriesByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ResultAssetQuery[])(results[0]));
        }
        
        /// <summary>
        /// Two strings in, nillable AssetQueryResultAsset array out. It has one parameter fewer
        /// than getAssetsByKeyword and its siblings, which also send userID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getMultiSearchAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] getMultiSearchAssets(string query, string projectURN) {
            // query then projectURN.
            object[] results = this.Invoke("getMultiSearchAssets", new object[] {
                        query,
                        projectURN});
            // Direct cast of slot 0.
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetMultiSearchAssets(string query, string projectURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getMultiSearchAssets", new object[] {
                        query,
                        projectURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the asynchronous result of getMultiSearchAssets.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndgetMultiSearchAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// The first of three operations with the same query, projectURN, userID shape and
        /// AssetQueryResultAsset array return; only the SOAP action differs among them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByKeyword", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] getAssetsByKeyword(string query, string projectURN, string userID) {
            // query, projectURN, userID. Keeping this order matters because the three are
            // interchangeable strings.
            object[] results = this.Invoke("getAssetsByKeyword", new object[] {
                        query,
                        projectURN,
                        userID});
            // The array from the reply, or null.
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetsByKeyword(string query, string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsByKeyword", new object[] {
                        query,
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetAssetsByKeyword.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndgetAssetsByKeyword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// Same shape as getAssetsByKeyword, under the getAssetsByFunction action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByFunction", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] getAssetsByFunction(string query, string projectURN, string userID) {
            // query, projectURN, userID.
            object[] results = this.Invoke("getAssetsByFunction", new object[] {
                        query,
                        projectURN,
                        userID});
            // Cast to AssetQueryResultAsset[].
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetsByFunction(string query, string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsByFunction", new object[] {
                        query,
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the asynchronous call and returns the array or null.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndgetAssetsByFunction(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// Third operation of the same shape, under the getAssetsByName action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByName", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] getAssetsByName(string query, string projectURN, string userID) {
            // query, projectURN, userID.
            object[] results = this.Invoke("getAssetsByName", new object[] {
                        query,
                        projectURN,
                        userID});
            // A direct cast; nil yields null.
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetAssetsByName(string query, string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsByName", new object[] {
                        query,
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the completed getAssetsByName result.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndgetAssetsByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// Six strings in, nillable ModelBasedQueryResultAsset array out, the widest string-only
        /// signature in the class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByIC", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ModelBasedQueryResultAsset[] getAssetsByIC(string projectURN, string userID, string drmURN, string icName, string iName, string fName) {
            // Positions 0 to 5 are projectURN, userID, drmURN, icName, iName, fName. Any swap
            // among these six strings compiles and runs while sending wrong values.
            object[] results = this.Invoke("getAssetsByIC", new object[] {
                        projectURN,
                        userID,
                        drmURN,
                        icName,
                        iName,
                        fName});
            // Returns the array or null from slot 0.
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// The six message strings in the same order, then callback and asyncState.
        /// </summary>
        public virtual System.IAsyncResult BegingetAssetsByIC(string projectURN, string userID, string drmURN, string icName, string iName, string fName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssetsByIC", new object[] {
                        projectURN,
                        userID,
                        drmURN,
                        icName,
                        iName,
                        fName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getAssetsByIC and casts its result.
        /// </summary>
        public virtual ModelBasedQueryResultAsset[] EndgetAssetsByIC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// Fetches results for a stored query named by an AssetQueryIdentifier, returning the same
        /// element type as runTransientModelBasedQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueryResult", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ModelBasedQueryResultAsset[] getModelBasedQueryResult(AssetQueryIdentifier externalTCS) {
            // The identifier parameter is named externalTCS here, though its type is
            // AssetQueryIdentifier and not ModelBasedQuery.
            object[] results = this.Invoke("getModelBasedQueryResult", new object[] {
                        externalTCS});
            // The array or null, as deserialized.
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetModelBasedQueryResult(AssetQueryIdentifier externalTCS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModelBasedQueryResult", new object[] {
                        externalTCS}, callback, asyncState);
        }
        
        /// <summary>
        /// Same cast after the asynchronous call ends.
        /// </summary>
        public virtual ModelBasedQueryResultAsset[] EndgetModelBasedQueryResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ModelBasedQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// The standard-query counterpart of getModelBasedQueryResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueryResult", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryResultAsset[] getStandardQueryResult(AssetQueryIdentifier externalTAQ) {
            // externalTAQ here is an AssetQueryIdentifier, not a StandardQuery.
            object[] results = this.Invoke("getStandardQueryResult", new object[] {
                        externalTAQ});
            // Returns the AssetQueryResultAsset array or null.
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetStandardQueryResult(AssetQueryIdentifier externalTAQ, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardQueryResult", new object[] {
                        externalTAQ}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetStandardQueryResult.
        /// </summary>
        public virtual AssetQueryResultAsset[] EndgetStandardQueryResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryResultAsset[])(results[0]));
        }
        
        /// <summary>
        /// Sends a ModelBasedQuery and reads back a plain xsd boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateModelBasedQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual bool updateModelBasedQuery(ModelBasedQuery externalTCS) {
            // The whole query object is serialized as the only wrapper child.
            object[] results = this.Invoke("updateModelBasedQuery", new object[] {
                        externalTCS});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginupdateModelBasedQuery(ModelBasedQuery externalTCS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateModelBasedQuery", new object[] {
                        externalTCS}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any stored fault, then unboxes the bool.
        /// </summary>
        public virtual bool EndupdateModelBasedQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// StandardQuery counterpart of updateModelBasedQuery, also returning a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateStandardQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual bool updateStandardQuery(StandardQuery externalTAQ) {
            // externalTAQ is the single message part.
            object[] results = this.Invoke("updateStandardQuery", new object[] {
                        externalTAQ});
            // Unboxing cast from slot 0.
            return ((bool)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginupdateStandardQuery(StandardQuery externalTAQ, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateStandardQuery", new object[] {
                        externalTAQ}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unboxing after the asynchronous call completes.
        /// </summary>
        public virtual bool EndupdateStandardQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Void operation that takes the shared AssetQueryIdentifier, like renameAssetQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/deleteAssetQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void deleteAssetQuery(AssetQueryIdentifier iden) {
            // No value returns, so success is the call finishing without an exception.
            this.Invoke("deleteAssetQuery", new object[] {
                        iden});
        }
        
        /// <summary>
        /// Starts deleteAssetQuery asynchronously.
        /// </summary>
        public virtual System.IAsyncResult BegindeleteAssetQuery(AssetQueryIdentifier iden, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteAssetQuery", new object[] {
                        iden}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called to observe any failure of the asynchronous call.
        /// </summary>
        public virtual void EnddeleteAssetQuery(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends a StandardQuery and returns a nillable string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createStandardQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string createStandardQuery(StandardQuery externalTAQ) {
            // externalTAQ, now a full StandardQuery, is the only argument.
            object[] results = this.Invoke("createStandardQuery", new object[] {
                        externalTAQ});
            // The reply text or null.
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BegincreateStandardQuery(StandardQuery externalTAQ, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createStandardQuery", new object[] {
                        externalTAQ}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegincreateStandardQuery and returns the string or null.
        /// </summary>
        public virtual string EndcreateStandardQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The ModelBasedQuery counterpart of createStandardQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createModelBasedQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual string createModelBasedQuery(ModelBasedQuery externalTCS) {
            // externalTCS is serialized whole.
            object[] results = this.Invoke("createModelBasedQuery", new object[] {
                        externalTCS});
            // Returns the string or null without conversion.
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BegincreateModelBasedQuery(ModelBasedQuery externalTCS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createModelBasedQuery", new object[] {
                        externalTCS}, callback, asyncState);
        }
        
        /// <summary>
        /// Same cast once the asynchronous call finishes.
        /// </summary>
        public virtual string EndcreateModelBasedQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Looks up a ModelBasedQuery by identifier; the reply is nillable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual ModelBasedQuery getModelBasedQuery(AssetQueryIdentifier iden) {
            // iden alone forms the request.
            object[] results = this.Invoke("getModelBasedQuery", new object[] {
                        iden});
            // The ModelBasedQuery or null.
            return ((ModelBasedQuery)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetModelBasedQuery(AssetQueryIdentifier iden, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModelBasedQuery", new object[] {
                        iden}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getModelBasedQuery.
        /// </summary>
        public virtual ModelBasedQuery EndgetModelBasedQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ModelBasedQuery)(results[0]));
        }
        
        /// <summary>
        /// StandardQuery counterpart of getModelBasedQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQuery", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual StandardQuery getStandardQuery(AssetQueryIdentifier iden) {
            // iden is the single wrapped argument.
            object[] results = this.Invoke("getStandardQuery", new object[] {
                        iden});
            // Returns the StandardQuery or null from the reply.
            return ((StandardQuery)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetStandardQuery(AssetQueryIdentifier iden, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardQuery", new object[] {
                        iden}, callback, asyncState);
        }
        
        /// <summary>
        /// Same null-capable cast on the finished call.
        /// </summary>
        public virtual StandardQuery EndgetStandardQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StandardQuery)(results[0]));
        }
        
        /// <summary>
        /// A ReferenceModel array keyed only by projectURN.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getReferenceModels", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ReferenceModel[] getReferenceModels(string projectURN) {
            // One string argument.
            object[] results = this.Invoke("getReferenceModels", new object[] {
                        projectURN});
            // null, empty or populated, as received.
            return ((ReferenceModel[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetReferenceModels(string projectURN, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getReferenceModels", new object[] {
                        projectURN}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the asynchronous getReferenceModels result.
        /// </summary>
        public virtual ReferenceModel[] EndgetReferenceModels(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReferenceModel[])(results[0]));
        }
        
        /// <summary>
        /// The library-keyed form of getReferenceModels, returning the same array type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryReferenceModels", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ReferenceModel[] getLibraryReferenceModels(string libraryID) {
            // libraryID alone.
            object[] results = this.Invoke("getLibraryReferenceModels", new object[] {
                        libraryID});
            // Cast to ReferenceModel[].
            return ((ReferenceModel[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetLibraryReferenceModels(string libraryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLibraryReferenceModels", new object[] {
                        libraryID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetLibraryReferenceModels.
        /// </summary>
        public virtual ReferenceModel[] EndgetLibraryReferenceModels(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReferenceModel[])(results[0]));
        }
        
        /// <summary>
        /// Library-keyed ClassifierCriteria array, alongside getProfileClassificationCriteria,
        /// which also takes a project name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryClassificationCriteria", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual ClassifierCriteria[] getLibraryClassificationCriteria(string libraryID) {
            // libraryID is the only part.
            object[] results = this.Invoke("getLibraryClassificationCriteria", new object[] {
                        libraryID});
            // A direct cast; nil maps to null.
            return ((ClassifierCriteria[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetLibraryClassificationCriteria(string libraryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLibraryClassificationCriteria", new object[] {
                        libraryID}, callback, asyncState);
        }
        
        /// <summary>
        /// Same handling after the asynchronous call.
        /// </summary>
        public virtual ClassifierCriteria[] EndgetLibraryClassificationCriteria(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClassifierCriteria[])(results[0]));
        }
        
        /// <summary>
        /// Returns identifiers, not full queries. Each element is an AssetQueryIdentifier that can
        /// be passed to getModelBasedQuery or getModelBasedQueryResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueries", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryIdentifier[] getModelBasedQueries(string projectURN, string userID) {
            // projectURN then userID.
            object[] results = this.Invoke("getModelBasedQueries", new object[] {
                        projectURN,
                        userID});
            // AssetQueryIdentifier array or null.
            return ((AssetQueryIdentifier[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetModelBasedQueries(string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModelBasedQueries", new object[] {
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends BegingetModelBasedQueries and casts the array.
        /// </summary>
        public virtual AssetQueryIdentifier[] EndgetModelBasedQueries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Standard-query form of getModelBasedQueries; its identifiers fit getStandardQuery and
        /// getStandardQueryResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueries", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetQueryIdentifier[] getStandardQueries(string projectURN, string userID) {
            // projectURN then userID.
            object[] results = this.Invoke("getStandardQueries", new object[] {
                        projectURN,
                        userID});
            // Returns the identifier array or null.
            return ((AssetQueryIdentifier[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetStandardQueries(string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getStandardQueries", new object[] {
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getStandardQueries.
        /// </summary>
        public virtual AssetQueryIdentifier[] EndgetStandardQueries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetQueryIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Returns LibraryProject items, a different element type from getProjects2's Project
        /// items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjects", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual LibraryProject[] getProjects(string libraryID, string userID) {
            // libraryID then userID.
            object[] results = this.Invoke("getProjects", new object[] {
                        libraryID,
                        userID});
            // Cast to LibraryProject[].
            return ((LibraryProject[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProjects(string libraryID, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProjects", new object[] {
                        libraryID,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the asynchronous getProjects result.
        /// </summary>
        public virtual LibraryProject[] EndgetProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LibraryProject[])(results[0]));
        }
        
        /// <summary>
        /// A single nillable PublishedAsset keyed by asset URN and user.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishedAsset", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual PublishedAsset getPublishedAsset(string assetURN, string userId) {
            // assetURN then userId.
            object[] results = this.Invoke("getPublishedAsset", new object[] {
                        assetURN,
                        userId});
            // The PublishedAsset or null.
            return ((PublishedAsset)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetPublishedAsset(string assetURN, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPublishedAsset", new object[] {
                        assetURN,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetPublishedAsset.
        /// </summary>
        public virtual PublishedAsset EndgetPublishedAsset(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PublishedAsset)(results[0]));
        }
        
        /// <summary>
        /// The same return type as getPublishedAsset, reached by library and asset id instead of
        /// URN.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishedAssetById", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual PublishedAsset getPublishedAssetById(string libraryId, string assetId, string userId) {
            // libraryId, assetId, userId; three strings whose order fixes their element names.
            object[] results = this.Invoke("getPublishedAssetById", new object[] {
                        libraryId,
                        assetId,
                        userId});
            // Returns the PublishedAsset or null.
            return ((PublishedAsset)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetPublishedAssetById(string libraryId, string assetId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPublishedAssetById", new object[] {
                        libraryId,
                        assetId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Same cast once the asynchronous call ends.
        /// </summary>
        public virtual PublishedAsset EndgetPublishedAssetById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PublishedAsset)(results[0]));
        }
        
        /// <summary>
        /// A nillable DisplayAsset array for a project and user.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUnclassifiedAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual DisplayAsset[] getUnclassifiedAssets(string projectURN, string userID) {
            // projectURN then userID.
            object[] results = this.Invoke("getUnclassifiedAssets", new object[] {
                        projectURN,
                        userID});
            // The array or null, unchanged.
            return ((DisplayAsset[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetUnclassifiedAssets(string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUnclassifiedAssets", new object[] {
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getUnclassifiedAssets.
        /// </summary>
        public virtual DisplayAsset[] EndgetUnclassifiedAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DisplayAsset[])(results[0]));
        }
        
        /// <summary>
        /// Returns one nillable ClassifiedAssetTree built from three inputs, the last being a
        /// string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getClassifiedAssetTree", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual ClassifiedAssetTree getClassifiedAssetTree(string projectURN, string userID, string[] sortClassifiers) {
            // projectURN, userID, sortClassifiers. A null sortClassifiers is omitted from the
            // request, while an empty array is sent with no items.
            object[] results = this.Invoke("getClassifiedAssetTree", new object[] {
                        projectURN,
                        userID,
                        sortClassifiers});
            // The tree or null.
            return ((ClassifiedAssetTree)(results[0]));
        }
        
        /// <summary>
        /// The same three message arguments, then callback and asyncState.
        /// </summary>
        public virtual System.IAsyncResult BegingetClassifiedAssetTree(string projectURN, string userID, string[] sortClassifiers, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getClassifiedAssetTree", new object[] {
                        projectURN,
                        userID,
                        sortClassifiers}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetClassifiedAssetTree and casts the tree.
        /// </summary>
        public virtual ClassifiedAssetTree EndgetClassifiedAssetTree(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClassifiedAssetTree)(results[0]));
        }
        
        /// <summary>
        /// Returns a nillable string array whose element type matches getClassifiedAssetTree's
        /// sortClassifiers parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjectSortClassifiers", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] getProjectSortClassifiers(string projectURN, string userID) {
            // projectURN then userID.
            object[] results = this.Invoke("getProjectSortClassifiers", new object[] {
                        projectURN,
                        userID});
            // Cast to string[]; null on a nil reply.
            return ((string[])(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetProjectSortClassifiers(string projectURN, string userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProjectSortClassifiers", new object[] {
                        projectURN,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the asynchronous result of getProjectSortClassifiers.
        /// </summary>
        public virtual string[] EndgetProjectSortClassifiers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Looks up a single nillable LibraryIdentifier by name, the element type that getLibraries
        /// returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryByName", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public virtual LibraryIdentifier getLibraryByName(string name) {
            // name is the only argument.
            object[] results = this.Invoke("getLibraryByName", new object[] {
                        name});
            // The identifier or null when the reply is nil.
            return ((LibraryIdentifier)(results[0]));
        }
        
        public virtual System.IAsyncResult BegingetLibraryByName(string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLibraryByName", new object[] {
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous getLibraryByName.
        /// </summary>
        public virtual LibraryIdentifier EndgetLibraryByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LibraryIdentifier)(results[0]));
        }
        
        /// <summary>
        /// Sends a library id and template text and receives a nillable string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/validatePublishTemplate", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual string[] validatePublishTemplate(string libraryId, string publishTemplate) {
            // libraryId then publishTemplate.
            object[] results = this.Invoke("validatePublishTemplate", new object[] {
                        libraryId,
                        publishTemplate});
            // The array, an empty array, or null, as deserialized.
            return ((string[])(results[0]));
        }
        
        public virtual System.IAsyncResult BeginvalidatePublishTemplate(string libraryId, string publishTemplate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validatePublishTemplate", new object[] {
                        libraryId,
                        publishTemplate}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginvalidatePublishTemplate.
        /// </summary>
        public virtual string[] EndvalidatePublishTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Void operation taking a Properties object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setProperties", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void setProperties(Properties properties) {
            // properties is the sole wrapped argument, and only an exception signals failure.
            this.Invoke("setProperties", new object[] {
                        properties});
        }
        
        /// <summary>
        /// Starts setProperties without blocking.
        /// </summary>
        public virtual System.IAsyncResult BeginsetProperties(Properties properties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setProperties", new object[] {
                        properties}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called to observe any fault from the asynchronous setProperties.
        /// </summary>
        public virtual void EndsetProperties(System.IAsyncResult asyncResult) {
            EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The only operation with no parameters; it returns a nillable LibraryIdentifier array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraries", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual LibraryIdentifier[] getLibraries() {
            // An empty argument array still produces the getLibraries wrapper element, just with
            // no children; passing null instead of object[0] is not what this call uses.
            object[] results = this.Invoke("getLibraries", new object[0]);
            // Cast to LibraryIdentifier[]; nil gives null.
            return ((LibraryIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The only Begin method with no message arguments, just callback and asyncState.
        /// </summary>
        public virtual System.IAsyncResult BegingetLibraries(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLibraries", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetLibraries and casts its single result slot.
        /// </summary>
        public virtual LibraryIdentifier[] EndgetLibraries(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LibraryIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// Returns a nillable AssetIdentifier array for a library and user.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets", RequestNamespace="http://www.selrorex.com/types", ResponseNamespace="http://www.selrorex.com/types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public virtual AssetIdentifier[] getAssets(string libraryId, string userId) {
            // libraryId then userId; both strings, so order alone keeps them apart.
            object[] results = this.Invoke("getAssets", new object[] {
                        libraryId,
                        userId});
            // The array or null, returned as deserialized.
            return ((AssetIdentifier[])(results[0]));
        }
        
        /// <summary>
        /// The same two message arguments in the same order, then the completion arguments.
        /// </summary>
        public virtual System.IAsyncResult BegingetAssets(string libraryId, string userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAssets", new object[] {
                        libraryId,
                        userId}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for BegingetAssets' call, rethrows any fault, and casts slot 0 like getAssets.
        /// </summary>
        public virtual AssetIdentifier[] EndgetAssets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AssetIdentifier[])(results[0]));
        }
    }
}
