/*
 * Declares the server side of a SOAP library service as an abstract ASP.NET (ASMX) web service
 * that holds no logic and no state; a concrete subclass must override every method. Each method is
 * published as a document/literal, wrapped operation in one shared XML namespace, so the request
 * body is one element named after the method and each child element is named after a parameter.
 * The ASMX runtime picks the operation from the SOAPAction header, deserializes the arguments with
 * XmlSerializer, calls the override and serializes its return value into a methodNameResponse
 * element. The data types passed in and out, such as Event, User, Project and the query types,
 * live in this same C# namespace and are shared across operations. Any required order between
 * calls is left to the implementation, since nothing here enforces one.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;

    /// <summary>
    /// The binding attribute declares a WSDL binding named LibraryAPISoap in the shared types
    /// namespace. The three XmlInclude attributes make Dictionary, AssetQuery and Entity known to
    /// XmlSerializer, so instances of those types can be written and read where a more general type
    /// is declared and are also emitted into the WSDL schema; without them the serializer throws on
    /// meeting such an instance. Because the class is abstract, ASP.NET cannot create it, and an
    /// .asmx endpoint must name a concrete subclass that supplies every method body.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "LibraryAPISoap", Namespace = "http://www.selrorex.com/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dictionary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssetQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entity))]
    public abstract class LibraryAPI : WebService
    {
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/notifyListeners", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void notifyListeners(com.selrorex.library.stubs.LibraryAPI.Event @event);
        /// <summary>
        /// Takes one profileURN string. IsNullable on the return means a null Profile is written as
        /// a getProfileResult element marked xsi:nil instead of being left out, so the response
        /// always has the result element and a client reads it back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfile", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.Profile getProfile(string profileURN);
        /// <summary>
        /// In wrapped style the WSDL lists og and requestorURN as a sequence in declaration order,
        /// so reordering or renaming the parameters changes the published contract. The bool result
        /// needs no IsNullable because a value type cannot be null; the response always carries
        /// true or false, and what each means is decided by the override.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateGroup", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public bool updateGroup(com.selrorex.library.stubs.LibraryAPI.OrgGroup og, string requestorURN);
        /// <summary>
        /// Same inputs as updateGroup, but the result is a string. With IsNullable, returning null
        /// sends an xsi:nil createGroupResult element rather than omitting it, and an empty string
        /// is sent as an empty element, so clients can tell the two apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createGroup", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public string createGroup(com.selrorex.library.stubs.LibraryAPI.OrgGroup og, string requestorURN);
        /// <summary>
        /// Void with OneWay unset, so the only outcome a caller sees is the empty
        /// updateUserResponse or a SOAP fault raised from an exception in the override. The user
        /// object comes first and requestorURN second, matching the group and project update
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateUser", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void updateUser(com.selrorex.library.stubs.LibraryAPI.User user, string requestorURN);
        /// <summary>
        /// The user is selected by two strings, libraryId and account, sent as two child elements
        /// with exactly those names. A null User is returned as an xsi:nil getUserResult element,
        /// as with getProfile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUser", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.User getUser(string libraryId, string account);
        /// <summary>
        /// Follows the updateGroup shape with a Project in place of an OrgGroup: the project object
        /// and requestorURN go in as a sequence, and the bool result is always present in the
        /// response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateProject", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public bool updateProject(com.selrorex.library.stubs.LibraryAPI.Project project, string requestorURN);
        /// <summary>
        /// Returns a nullable string like createGroup; a null result becomes an xsi:nil
        /// createUserResult element. The input User type is the same one updateUser takes and
        /// getUser returns, so one object shape serves create, update and read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createUser", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public string createUser(com.selrorex.library.stubs.LibraryAPI.User user, string requestorURN);
        /// <summary>
        /// Counterpart of createGroup and createUser for projects: Project plus requestorURN in, a
        /// string out that is sent as xsi:nil when the override returns null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createProject", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public string createProject(com.selrorex.library.stubs.LibraryAPI.Project project, string requestorURN);
        /// <summary>
        /// XmlArray with IsNullable controls how the string array is written: null becomes an
        /// xsi:nil getPublishTemplatesResult, a zero-length array becomes an empty element, and an
        /// array holding two strings becomes that element with two child elements named string. The
        /// override's choice between null and empty therefore stays visible to clients.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishTemplates", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public string[] getPublishTemplates(string libraryId, string orgGroupName);
        /// <summary>
        /// Array items take the element name of their type, so each entry is written as a User
        /// child under getUsersResult; null and empty arrays are distinguished as described for
        /// getPublishTemplates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUsers", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.User[] getUsers(string libraryId);
        /// <summary>
        /// Keyed by libraryId alone and returns an AssetView array with the same nullable-array
        /// rules, each item written as an AssetView element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetViews", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetView[] getAssetViews(string libraryId);
        /// <summary>
        /// The plural form of getProfile but keyed by libraryId rather than a profile URN, so the
        /// two operations take different inputs even though both yield Profile data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfiles", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.Profile[] getProfiles(string libraryId);
        /// <summary>
        /// XML element names are case-sensitive, so clients must send the second parameter as
        /// groupname in lower case exactly as declared. A null OrgGroup is returned as xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getOrganizationalGroup", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.OrgGroup getOrganizationalGroup(string libraryId, string groupname);
        /// <summary>
        /// The second parameter is projectname in lower case, unlike projectName in
        /// getProfileClassificationCriteria; each operation expects its own spelling on the wire. A
        /// null Project is returned as xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProject", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.Project getProject(string libraryId, string projectname);
        /// <summary>
        /// A separate operation from getProjects, with its own element name and SOAPAction, a
        /// single libraryId parameter and a Project array result instead of LibraryProject, so a
        /// change to one has no effect on the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjects2", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.Project[] getProjects2(string libraryId);
        /// <summary>
        /// Plural of getOrganizationalGroup, keyed by libraryId only, returning OrgGroup items
        /// under a nullable array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getOrganizationalGroups", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.OrgGroup[] getOrganizationalGroups(string libraryId);
        /// <summary>
        /// Takes only an AssetQueryIdentifier, so anything the operation needs, including whatever
        /// the new name is, has to travel inside that one object. Void with a response element, so
        /// failure shows only as a SOAP fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/renameAssetQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void renameAssetQuery(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden);
        /// <summary>
        /// Reads notes for the query named by an AssetQueryIdentifier and returns a Note array,
        /// written as xsi:nil when null and as an empty element when it has no items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetQueryNotes", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.Note[] getAssetQueryNotes(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden);
        /// <summary>
        /// Two parameters: the identifier and a Note array. When deserializing, a missing notes
        /// element leaves the argument null while a present but empty element yields a zero-length
        /// array, so an override should handle both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/addNotesToAssetQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void addNotesToAssetQuery(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden, com.selrorex.library.stubs.LibraryAPI.Note[] notes);
        /// <summary>
        /// listenerId has the same int type that registerListener returns, so a value from that
        /// call can be passed back here unchanged, together with the libraryId it was registered
        /// under.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeListener", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void removeListener(string libraryId, int listenerId);
        /// <summary>
        /// Five parameters in order: libraryId, two string arrays, an EventFilter and an int. Each
        /// array is sent as a wrapper element with string children, and the signature does not tie
        /// the two arrays' lengths together. The int result is always present in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerListener", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public int registerListener(string libraryId, string[] propertyKeys, string[] propertyValues, com.selrorex.library.stubs.LibraryAPI.EventFilter eventFilter, int retryAttemptsAllowed);
        /// <summary>
        /// Takes libraryId and projectName, with a capital N unlike getProject's projectname, and
        /// returns ClassifierCriteria items under a nullable array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProfileClassificationCriteria", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ClassifierCriteria[] getProfileClassificationCriteria(string libraryId, string projectName);
        /// <summary>
        /// Takes a whole ModelBasedQuery object, named externalTCS on the wire, instead of an
        /// identifier of a stored query, and returns ModelBasedQueryResultAsset items. Contrast
        /// getModelBasedQueryResult, which takes only an AssetQueryIdentifier.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/runTransientModelBasedQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ModelBasedQueryResultAsset[] runTransientModelBasedQuery(com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery externalTCS);
        /// <summary>
        /// Standard-query counterpart of runTransientModelBasedQuery: a full StandardQuery named
        /// externalTAQ goes in, and AssetQueryResultAsset items come back under a nullable array
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/runTransientStandardQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] runTransientStandardQuery(com.selrorex.library.stubs.LibraryAPI.StandardQuery externalTAQ);
        /// <summary>
        /// The first parameter is libraryID with capital ID, while most operations here use
        /// libraryId; the two spellings are different XML element names, so clients must match each
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjectUser", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ProjectUser getProjectUser(string libraryID, string projectURN, string userAccount);
        /// <summary>
        /// The second parameter is spelled projecURN, and that spelling is the element name clients
        /// must send. A null AssetLicense is written as xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetLicense", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetLicense getAssetLicense(string libraryId, string projecURN, string assetURN);
        /// <summary>
        /// Takes five strings in this order: libraryId, projecURN, userID, assetURN and comment. It
        /// returns the same AssetLicense type as getAssetLicense, which takes the same library,
        /// project and asset values minus the user and comment.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/acquireAsset", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetLicense acquireAsset(string libraryId, string projecURN, string userID, string assetURN, string comment);
        /// <summary>
        /// Keyed by libraryId and projecURN with the same spelling as acquireAsset, returning
        /// DisplayAsset items under a nullable array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAcquiredAssets", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.DisplayAsset[] getAcquiredAssets(string libraryId, string projecURN);
        /// <summary>
        /// Returns a string array for a library, using the same null versus empty rules as
        /// getPublishTemplates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetQueryStatuses", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public string[] getAssetQueryStatuses(string libraryId);
        /// <summary>
        /// Takes libraryId and userID and returns DisplayAsset items, the same item type as
        /// getAcquiredAssets and getUnclassifiedAssets.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getSubscribedAssets", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.DisplayAsset[] getSubscribedAssets(string libraryId, string userID);
        /// <summary>
        /// The parameter list (an asset URN array, libraryID, userID) matches
        /// registerForNotification exactly, so a client can reuse the same child elements and
        /// change only the method element and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/removeUserNotificationRegistration", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void removeUserNotificationRegistration(string[] assetURNs, string libraryID, string userID);
        /// <summary>
        /// Inverse pair of removeUserNotificationRegistration with an identical signature. The
        /// asset URNs go as a wrapper element of string children, and the void return means errors
        /// appear only as SOAP faults.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/registerForNotification", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void registerForNotification(string[] assetURNs, string libraryID, string userID);
        /// <summary>
        /// Returns ResultAssetQuery items, not the AssetQueryIdentifier items of
        /// getModelBasedQueries, so the by-name and listing operations give clients different
        /// types. Inputs are searchString, projectURN and userID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueriesByName", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ResultAssetQuery[] getModelBasedQueriesByName(string searchString, string projectURN, string userID);
        /// <summary>
        /// Same signature and result type as getModelBasedQueriesByName; only the element name and
        /// SOAPAction decide which of the two overrides runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueriesByName", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ResultAssetQuery[] getStandardQueriesByName(string searchString, string projectURN, string userID);
        /// <summary>
        /// Takes only query and projectURN, with no userID unlike getAssetsByKeyword,
        /// getAssetsByFunction and getAssetsByName, and returns AssetQueryResultAsset items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getMultiSearchAssets", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] getMultiSearchAssets(string query, string projectURN);
        /// <summary>
        /// Shares its exact signature and result type with getAssetsByFunction and getAssetsByName,
        /// so the method element and SOAPAction alone select which of those overrides handles a
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByKeyword", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] getAssetsByKeyword(string query, string projectURN, string userID);
        /// <summary>
        /// Same query, projectURN and userID inputs and AssetQueryResultAsset result as
        /// getAssetsByKeyword, dispatched separately by its own element name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByFunction", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] getAssetsByFunction(string query, string projectURN, string userID);
        /// <summary>
        /// Third of the three identically shaped search operations; nullable array rules apply to
        /// its AssetQueryResultAsset result as elsewhere.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByName", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] getAssetsByName(string query, string projectURN, string userID);
        /// <summary>
        /// Takes six strings in declaration order (projectURN, userID, drmURN, icName, iName,
        /// fName), each sent as a child element with that exact name, and returns
        /// ModelBasedQueryResultAsset items like the model-based query runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssetsByIC", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ModelBasedQueryResultAsset[] getAssetsByIC(string projectURN, string userID, string drmURN, string icName, string iName, string fName);
        /// <summary>
        /// The parameter is an AssetQueryIdentifier but is named externalTCS, and that name, not
        /// the type, becomes the child element, so clients must send externalTCS.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueryResult", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ModelBasedQueryResultAsset[] getModelBasedQueryResult(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier externalTCS);
        /// <summary>
        /// Standard-query counterpart of getModelBasedQueryResult: the identifier travels in an
        /// element named externalTAQ, and AssetQueryResultAsset items come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueryResult", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryResultAsset[] getStandardQueryResult(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier externalTAQ);
        /// <summary>
        /// Takes the full ModelBasedQuery as externalTCS, matching runTransientModelBasedQuery and
        /// createModelBasedQuery, and returns a bool that is always present in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateModelBasedQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public bool updateModelBasedQuery(com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery externalTCS);
        /// <summary>
        /// Takes the full StandardQuery as externalTAQ and returns a bool that is always present,
        /// mirroring updateModelBasedQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/updateStandardQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public bool updateStandardQuery(com.selrorex.library.stubs.LibraryAPI.StandardQuery externalTAQ);
        /// <summary>
        /// One operation serves both query kinds, since it takes only the shared
        /// AssetQueryIdentifier type also used by renameAssetQuery and getAssetQueryNotes. Void, so
        /// failure shows only as a SOAP fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/deleteAssetQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void deleteAssetQuery(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden);
        /// <summary>
        /// Takes a StandardQuery and returns a nullable string, sent as xsi:nil when the override
        /// returns null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createStandardQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public string createStandardQuery(com.selrorex.library.stubs.LibraryAPI.StandardQuery externalTAQ);
        /// <summary>
        /// Model-based counterpart of createStandardQuery: a ModelBasedQuery named externalTCS goes
        /// in, and a string that may be sent as xsi:nil comes out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/createModelBasedQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public string createModelBasedQuery(com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery externalTCS);
        /// <summary>
        /// Reads a stored model-based query by its AssetQueryIdentifier and returns the full
        /// ModelBasedQuery, the same type createModelBasedQuery and updateModelBasedQuery accept,
        /// or xsi:nil when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ModelBasedQuery getModelBasedQuery(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden);
        /// <summary>
        /// Returns the StandardQuery for an identifier, the same type createStandardQuery and
        /// updateStandardQuery take, with a null result written as xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQuery", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.StandardQuery getStandardQuery(com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier iden);
        /// <summary>
        /// Keyed by projectURN alone; getLibraryReferenceModels returns the same ReferenceModel
        /// type but is keyed by libraryID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getReferenceModels", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ReferenceModel[] getReferenceModels(string projectURN);
        /// <summary>
        /// Library-level counterpart of getReferenceModels; note the libraryID spelling with
        /// capital ID for its only parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryReferenceModels", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ReferenceModel[] getLibraryReferenceModels(string libraryID);
        /// <summary>
        /// Returns ClassifierCriteria items like getProfileClassificationCriteria but takes only
        /// libraryID, with no project name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryClassificationCriteria", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ClassifierCriteria[] getLibraryClassificationCriteria(string libraryID);
        /// <summary>
        /// Lists model-based queries for a projectURN and userID as AssetQueryIdentifier items; an
        /// item can be passed straight to getModelBasedQuery or getModelBasedQueryResult because
        /// those take that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getModelBasedQueries", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier[] getModelBasedQueries(string projectURN, string userID);
        /// <summary>
        /// Same signature as getModelBasedQueries, returning AssetQueryIdentifier items usable with
        /// getStandardQuery and getStandardQueryResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getStandardQueries", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetQueryIdentifier[] getStandardQueries(string projectURN, string userID);
        /// <summary>
        /// Returns LibraryProject items for libraryID and userID, a different type and parameter
        /// set from getProjects2, which returns Project items for libraryId only.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjects", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.LibraryProject[] getProjects(string libraryID, string userID);
        /// <summary>
        /// Looks up by assetURN and userId and returns a PublishedAsset, or xsi:nil for a null
        /// result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishedAsset", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.PublishedAsset getPublishedAsset(string assetURN, string userId);
        /// <summary>
        /// Returns the same PublishedAsset type as getPublishedAsset but is keyed by libraryId,
        /// assetId and userId instead of an asset URN.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getPublishedAssetById", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.PublishedAsset getPublishedAssetById(string libraryId, string assetId, string userId);
        /// <summary>
        /// Takes projectURN and userID and returns DisplayAsset items under a nullable array
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getUnclassifiedAssets", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.DisplayAsset[] getUnclassifiedAssets(string projectURN, string userID);
        /// <summary>
        /// Returns one ClassifiedAssetTree object rather than an array, written as xsi:nil when
        /// null. sortClassifiers is a string array, the same type getProjectSortClassifiers returns
        /// for the same project and user pair, so that result can be passed in directly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getClassifiedAssetTree", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.ClassifiedAssetTree getClassifiedAssetTree(string projectURN, string userID, string[] sortClassifiers);
        /// <summary>
        /// Returns a string array for projectURN and userID; null and empty results are written
        /// differently, as with getPublishTemplates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getProjectSortClassifiers", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public string[] getProjectSortClassifiers(string projectURN, string userID);
        /// <summary>
        /// Takes only a name and returns a LibraryIdentifier, the item type of getLibraries,
        /// written as xsi:nil when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraryByName", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.LibraryIdentifier getLibraryByName(string name);
        /// <summary>
        /// Takes libraryId and a publishTemplate string and returns a string array, where a null
        /// result and an empty result stay distinguishable on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/validatePublishTemplate", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public string[] validatePublishTemplate(string libraryId, string publishTemplate);
        /// <summary>
        /// Takes one Properties object and returns nothing. OneWay is unset, so the caller still
        /// gets an empty response element or a SOAP fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/setProperties", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        abstract public void setProperties(com.selrorex.library.stubs.LibraryAPI.Properties properties);
        /// <summary>
        /// Has no parameters, so the request body is an empty getLibraries element; the result
        /// lists LibraryIdentifier items under a nullable array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getLibraries", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.LibraryIdentifier[] getLibraries();
        /// <summary>
        /// Takes libraryId and userId, with lower-case d in userId unlike userID in most
        /// operations, and returns AssetIdentifier items under a nullable array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.selrorex.com/types/getAssets", RequestNamespace = "http://www.selrorex.com/types", ResponseNamespace = "http://www.selrorex.com/types", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        abstract public com.selrorex.library.stubs.LibraryAPI.AssetIdentifier[] getAssets(string libraryId, string userId);
    }
}
