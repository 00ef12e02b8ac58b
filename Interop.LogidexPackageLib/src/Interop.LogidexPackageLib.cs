/*
 * Declares the managed view of a COM type library: interfaces, COM classes, enums and a struct,
 * whose attributes fix the GUIDs, dispatch IDs and string marshalling that calls into COM objects
 * depend on. The one part with real logic is the event plumbing. Each handler added to the
 * provider becomes its own sink helper, advised on a connection point that is looked up lazily in
 * the container given to the constructor, and removing the handler unadvises that sink by its
 * cookie. The sink helper receives OnMenuCommand from the COM source and passes the int to its
 * stored delegate. The provider's connection point and sink list are guarded by a lock on the
 * provider, and both return to null when the last sink is removed. Warning 1591, for public
 * members with no XML doc comment, is off from here to the restore at the end.
 */
#pragma warning disable 1591

namespace LogidexPackageLib
{
    /// <summary>
    /// ClassInterfaceType.None gives the sink no generated class interface, so a COM caller reaches
    /// it through _ILogitexEvents alone, by dispatch ID 1. There is one helper per added handler,
    /// and the provider keeps it in its list so that its cookie and delegate are at hand when that
    /// handler is removed.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _ILogitexEvents_SinkHelper: _ILogitexEvents
    {
        /// <summary>
        /// The handler this sink forwards to. add_OnMenuCommand sets it after Advise, and
        /// remove_OnMenuCommand compares it with Equals to find the sink to drop.
        /// </summary>
        public _ILogitexEvents_OnMenuCommandEventHandler m_OnMenuCommandDelegate;
        /// <summary>
        /// The cookie returned by Advise for this sink. Unadvise needs the same number to detach
        /// it, so it must not change after add_OnMenuCommand stores it.
        /// </summary>
        public int m_dwCookie;
        
        #region _ILogitexEvents Members
        
        /// <summary>
        /// Called through the connection point when the source raises the event; the command int is
        /// passed on unchanged.
        /// </summary>
        public void OnMenuCommand(int command)
        {
            // Covers the gap in add_OnMenuCommand between Advise and the delegate assignment: an
            // event that arrives then is dropped instead of throwing NullReferenceException.
            if ((m_OnMenuCommandDelegate != null))
            {
                m_OnMenuCommandDelegate(command);
            }
        }
        
        #endregion
        /// <summary>
        /// Starts with cookie 0 and no handler; add_OnMenuCommand fills in both.
        /// </summary>
        internal _ILogitexEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnMenuCommandDelegate = null;
        }
    }
    internal sealed partial class _ILogitexEvents_EventProvider: global::LogidexPackageLib._ILogitexEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// The container passed to the constructor. Init asks it for the connection point each time
        /// the provider starts again from the empty state.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks in the order their handlers were added; null until the first add and again after
        /// the last one is removed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handler is attached; add_OnMenuCommand tests it to decide whether Init
        /// must run.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs under the lock that add_OnMenuCommand holds. It looks up the connection point by a
        /// fixed interface ID and starts a fresh sink list, replacing whatever list was there.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // The Guid is built from a fixed 16-byte table in the byte order the Guid(byte[])
            // constructor expects; the container has to expose a connection point with this ID.
            global::System.Guid tmp = new global::System.Guid(new byte[] { 140, 125, 111, 138, 94, 192, 10, 71, 181, 184, 86, 144, 153, 69, 35, 177 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = ((global::System.Runtime.InteropServices.UCOMIConnectionPoint)(pCP));
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        /// <summary>
        /// Each call makes a new sink and a new Advise, even for a handler that is already
        /// attached. Adding the same handler twice therefore gives two sinks, and the handler runs
        /// twice per event until it has been removed twice.
        /// </summary>
        public void add_OnMenuCommand(_ILogitexEvents_OnMenuCommandEventHandler handler)
        {
            // Locking the provider serialises add and remove, so Init runs once per empty state
            // and the list and connection point change together.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                global::LogidexPackageLib._ILogitexEvents_SinkHelper _ILogitexEvents_SinkHelper = new global::LogidexPackageLib._ILogitexEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the sink with the COM source and returns its cookie. If Advise
                // throws, the sink is neither wired nor listed, and the finally block still
                // releases the lock.
                m_ConnectionPoint.Advise(((object)(_ILogitexEvents_SinkHelper)), out dwCookie);
                _ILogitexEvents_SinkHelper.m_dwCookie = dwCookie;
                _ILogitexEvents_SinkHelper.m_OnMenuCommandDelegate = handler;
                // Listing the sink keeps it reachable from the provider and lets remove find its
                // cookie later.
                m_aEventSinkHelpers.Add(_ILogitexEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Scans the sinks from the oldest and detaches only the first whose handler equals the
        /// argument. A handler with no match leaves everything unchanged.
        /// </summary>
        public void remove_OnMenuCommand(_ILogitexEvents_OnMenuCommandEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // count is read before any removal and serves both as the loop bound and as the
                // test for whether the matched sink was the last one.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count))
                {
                    do
                    {
                        global::LogidexPackageLib._ILogitexEvents_SinkHelper _ILogitexEvents_SinkHelper = ((global::LogidexPackageLib._ILogitexEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate.Equals matches on target and method, so a new delegate built
                        // from the same method on the same object still finds the sink that was
                        // added with an earlier instance.
                        if ((((_ILogitexEvents_SinkHelper.m_OnMenuCommandDelegate != null) 
                                    && _ILogitexEvents_SinkHelper.m_OnMenuCommandDelegate.Equals(handler)) 
                                    == true))
                        {
                            // The sink leaves the list before Unadvise, and the loop breaks right
                            // after, so the shifted indexes are never read.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_ILogitexEvents_SinkHelper.m_dwCookie);
                            // Example: with count 2, one sink remains, so the connection point and
                            // list are kept. With count 1, the list is now empty and both fields
                            // are cleared below.
                            if ((1 < count))
                            {
                                break;
                            }
                            // Clearing the connection point makes the next add_OnMenuCommand run
                            // Init again, which looks the point up anew and creates a new list.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container, cast to UCOMIConnectionPointContainer; an object that does
        /// not implement it throws InvalidCastException here. No call reaches COM until the first
        /// handler is added.
        /// </summary>
        public _ILogitexEvents_EventProvider(object pCPC)
        {
            m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)(pCPC));
        }
        /// <summary>
        /// The finalizer's Cleanup is called directly, and SuppressFinalize then keeps the collector from running
        /// it again.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Abstract and holding only constants, so it is never instantiated. Match on the string
    /// values, which need not equal the field names: MerantDimensionsServices holds a shorter value
    /// than its name.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("66F1824C-D090-4758-A1C4-9B0347991902")]
    public abstract class AutomationObjectNames
    {
        
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string LogidexPackageEvents = "LogidexPackageEvents";
        
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string LogidexPackageServices = "LogidexPackageServices";
        
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public const string MerantDimensionsServices = "MerantDimensionsS";
    }
    /// <summary>
    /// A dual interface, so it can be called through its vtable or late-bound through IDispatch by
    /// DispId; both the member order and the DispId numbers have to stay as declared.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("1BEFFA04-28BE-4AF6-8E57-9B20215FAED4")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IMenuInvoker
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void FireMenuCommandEvent([global::System.Runtime.InteropServices.InAttribute()] int MenuCommandID);
    }
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("6BE1397D-E0E6-4F51-9E0E-6A40CA615711")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPackageController
    {
        
        /// <summary>
        /// Late-bound callers bind to these DispIds rather than to the names. The numbers are not
        /// consecutive, and changing any of them breaks callers that bind by number. Strings cross
        /// as BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetUserRoles([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pszUserRoles);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void DisplayTopicFromF1Keyword([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pszKeyword);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        string GetUserRoles();
        
        /// <summary>
        /// AddWindowFrame takes a WindowWrapper marshalled as a COM interface pointer;
        /// GetWindowFrame and CreateWindowFrame each return one for the given kind string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void AddWindowFrame([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::LogidexPackageLib.WindowWrapper pWindowWrapper);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        global::LogidexPackageLib.WindowWrapper GetWindowFrame([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string btWindowKind);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        global::LogidexPackageLib.WindowWrapper CreateWindowFrame([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string btWindowKind);
    }
    /// <summary>
    /// A pure dispinterface: the source calls OnMenuCommand through IDispatch::Invoke with DispId
    /// 1, which is how the call reaches the sink helper above.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("8A6F7D8C-C05E-470A-B5B8-5690994523B1")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ILogitexEvents
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.PreserveSigAttribute()]
        void OnMenuCommand([global::System.Runtime.InteropServices.InAttribute()] int Command);
    }
    /// <summary>
    /// ComVisible(false) keeps the handler type out of what COM sees, so it serves managed
    /// subscribers only. Its int carries the command exactly as the sink helper received it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ILogitexEvents_OnMenuCommandEventHandler([global::System.Runtime.InteropServices.InAttribute()] int Command);
    /// <summary>
    /// A COM class. With ComImport and FCanCreate, new on this type creates the COM object
    /// registered under the Guid, and the runtime forwards each extern member to that object, which
    /// is why no member has a body.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("AF25C556-F6E0-4405-B825-80AF64397DED")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class LogidexPackagePackageClass: global::LogidexPackageLib.IVsPackage, global::LogidexPackageLib.LogidexPackagePackage
    {
        
        /// <summary>
        /// SetSite passes in a service provider typed as the COM IServiceProvider declared in this
        /// namespace.
        /// </summary>
        public virtual extern void SetSite([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::LogidexPackageLib.IServiceProvider pSP);
        
        public virtual extern void QueryClose(out int pfCanClose);
        
        public virtual extern void Close();
        
        public virtual extern void GetAutomationObject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszPropName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppDisp);
        
        public virtual extern void CreateTool([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguidPersistenceSlot);
        
        public virtual extern void ResetDefaults([global::System.Runtime.InteropServices.InAttribute()] uint grfFlags);
        
        public virtual extern void GetPropertyPage([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguidPage, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref global::LogidexPackageLib._VSPROPSHEETPAGE ppage);
    }
    /// <summary>
    /// Command IDs as ints: the first six run from 256 to 261 (0x100 to 0x105), and the capture IDs
    /// from 272 to 274 (0x110 to 0x112).
    /// </summary>
    public enum MenuCommands
    {
        
        icmdLogidexSearchWin = 256,
        
        icmdLogidexExplorerWin = 257,
        
        icmdLogidexInformationWin = 258,
        
        icmdLogidexReferenceModelWin = 259,
        
        icmdLogidexAddIn = 260,
        
        icmdLogidexSearch = 261,
        
        icmdLogidexCapture = 272,
        
        icmdLogidexCaptureSolution = 273,
        
        icmdLogidexCaptureBaseless = 274,
    }
    /// <summary>
    /// ComSourceInterfaces takes event interface names separated by null characters, with a double
    /// null ending the list; here it names _ILogitexEvents as the only event source.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("AB803CEA-FFA5-49AE-AAB6-AA0297267F79")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("LogidexPackageLib._ILogitexEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class MenuInvokerClass: global::LogidexPackageLib.IMenuInvoker, global::LogidexPackageLib.MenuInvoker, global::LogidexPackageLib._ILogitexEvents_Event
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void FireMenuCommandEvent([global::System.Runtime.InteropServices.InAttribute()] int MenuCommandID);
        
        /// <summary>
        /// The event is extern too, so subscribing with += reaches the COM object's event source;
        /// no managed delegate field stands behind it.
        /// </summary>
        public virtual extern event global::LogidexPackageLib._ILogitexEvents_OnMenuCommandEventHandler OnMenuCommand;
    }
    /// <summary>
    /// A creatable COM class with the same DispIds and marshalling as IPackageController. Each
    /// signature here has to match the interface's, because the runtime maps the members onto the
    /// COM object.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("E57AD1A7-CB14-42C9-A786-09DAF568D05A")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PackageControllerClass: global::LogidexPackageLib.IPackageController, global::LogidexPackageLib.PackageController
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetUserRoles([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pszUserRoles);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void DisplayTopicFromF1Keyword([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pszKeyword);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetUserRoles();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void AddWindowFrame([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::LogidexPackageLib.WindowWrapper pWindowWrapper);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern global::LogidexPackageLib.WindowWrapper GetWindowFrame([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string btWindowKind);
        
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern global::LogidexPackageLib.WindowWrapper CreateWindowFrame([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string btWindowKind);
    }
    /// <summary>
    /// Inside namespace LogidexPackageLib, the plain name IServiceProvider binds to this COM
    /// interface rather than to System.IServiceProvider, which has a different shape; SetSite
    /// depends on that binding.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("6D5140C1-7436-11CE-8034-00AA006009FA")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
        
        /// <summary>
        /// Takes the service and interface IDs by reference and returns the service as an object
        /// marshalled from IUnknown.
        /// </summary>
        void RemoteQueryService([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid guidService, [global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid riid, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObject);
    }
    /// <summary>
    /// Based on IUnknown, so calls go by vtable slot. The order of the declared methods is the
    /// order of the slots, and moving one makes calls land in the wrong slot.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("D4F3F4B1-E900-4E51-ADB3-D532348F83CB")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVsPackage
    {
        
        void SetSite([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::LogidexPackageLib.IServiceProvider pSP);
        
        void QueryClose(out int pfCanClose);
        
        void Close();
        
        void GetAutomationObject([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszPropName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppDisp);
        
        void CreateTool([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguidPersistenceSlot);
        
        void ResetDefaults([global::System.Runtime.InteropServices.InAttribute()] uint grfFlags);
        
        /// <summary>
        /// The property page struct travels in and out by reference, so the callee can fill it in.
        /// </summary>
        void GetPropertyPage([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguidPage, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref global::LogidexPackageLib._VSPROPSHEETPAGE ppage);
    }
    /// <summary>
    /// Also dispatched by vtable slot, so the methods must keep their declared order.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("11138F8A-38C0-4436-B5A6-2F5EF2C3E242")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface IVsWindowFrame
    {
        
        void Show();
        
        void Hide();
        
        void IsVisible();
        
        void ShowNoActivate();
        
        void CloseFrame(uint grfSaveOptions);
        
        /// <summary>
        /// dwSFP combines values from __VSSETFRAMEPOS: a mode, a position, and optionally the size
        /// and move bits.
        /// </summary>
        void SetFramePos([global::System.Runtime.InteropServices.InAttribute()] global::LogidexPackageLib.__VSSETFRAMEPOS dwSFP, [global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguidRelativeTo, [global::System.Runtime.InteropServices.InAttribute()] int x, [global::System.Runtime.InteropServices.InAttribute()] int y, [global::System.Runtime.InteropServices.InAttribute()] int cx, [global::System.Runtime.InteropServices.InAttribute()] int cy);
        
        /// <summary>
        /// Returns the same set of values through out parameters.
        /// </summary>
        void GetFramePos(out global::LogidexPackageLib.__VSSETFRAMEPOS pdwSFP, out global::System.Guid pguidRelativeTo, out int px, out int py, out int pcx, out int pcy);
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so the value's runtime type
        /// decides the VARIANT type. propid is an int, so __VSFPROPID members must be cast to pass
        /// them.
        /// </summary>
        void GetProperty([global::System.Runtime.InteropServices.InAttribute()] int propid, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvar);
        
        void SetProperty([global::System.Runtime.InteropServices.InAttribute()] int propid, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object var);
        
        void GetGuidProperty([global::System.Runtime.InteropServices.InAttribute()] int propid, out global::System.Guid pguid);
        
        void SetGuidProperty([global::System.Runtime.InteropServices.InAttribute()] int propid, [global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid rguid);
        
        /// <summary>
        /// Returns a raw interface pointer as IntPtr rather than a wrapped object.
        /// </summary>
        void QueryViewInterface([global::System.Runtime.InteropServices.InAttribute()] ref global::System.Guid riid, out global::System.IntPtr ppv);
        
        int IsOnScreen();
    }
    /// <summary>
    /// Frame mode and position share one int, so they are read through masks rather than tested as
    /// single flags.
    /// </summary>
    public enum __VSSETFRAMEPOS
    {
        
        /// <summary>
        /// The mode is the low four bits, compared as a whole value: SFP_fFloat is 3, the same bits
        /// as SFP_fDock | SFP_fTab. Example: 1 | 48 = 49; 49 &amp; 15 = 1 gives dock, and 49 &amp;
        /// 240 = 48 gives left.
        /// </summary>
        SFP_maskFrameMode = 15,
        
        SFP_fDock = 1,
        
        SFP_fTab = 2,
        
        SFP_fFloat = 3,
        
        SFP_fMdiChild = 4,
        
        /// <summary>
        /// The position is bits 4 to 7. The dock values and the tab values reuse the same numbers
        /// from 16 to 64, so which name applies depends on the masked mode.
        /// </summary>
        SFP_maskPosition = 240,
        
        SFP_fDockTop = 16,
        
        SFP_fDockBottom = 32,
        
        SFP_fDockLeft = 48,
        
        SFP_fDockRight = 64,
        
        SFP_fTabFirst = 16,
        
        SFP_fTabLast = 32,
        
        SFP_fTabPrevious = 48,
        
        SFP_fTabNext = 64,
        
        /// <summary>
        /// SFP_fSize is bit 30 (0x40000000) and SFP_fMove is bit 31, which is -2147483648 as a
        /// signed int. Both lie outside the two masks, so either can be combined with any mode and
        /// position.
        /// </summary>
        SFP_fSize = 1073741824,
        
        SFP_fMove = -2147483648,
    }
    /// <summary>
    /// Two uint fields in declared order, passed by reference to GetPropertyPage; a C# struct's
    /// default sequential layout keeps that order across the call.
    /// </summary>
    public struct _VSPROPSHEETPAGE
    {
        
        public uint dwSize;
        
        public uint dwFlags;
    }
    /// <summary>
    /// Has the same nine names and values as MenuCommands, so a value cast from one enum to the
    /// other keeps its meaning.
    /// </summary>
    public enum __MIDL___MIDL_itf_LogidexPackage_0662_0001
    {
        
        icmdLogidexSearchWin = 256,
        
        icmdLogidexExplorerWin = 257,
        
        icmdLogidexInformationWin = 258,
        
        icmdLogidexReferenceModelWin = 259,
        
        icmdLogidexAddIn = 260,
        
        icmdLogidexSearch = 261,
        
        icmdLogidexCapture = 272,
        
        icmdLogidexCaptureSolution = 273,
        
        icmdLogidexCaptureBaseless = 274,
    }
    /// <summary>
    /// Every ID is negative. The named IDs span -5009 up to -3000, with NIL at -1 outside that
    /// range, and the values are not contiguous.
    /// </summary>
    public enum __VSFPROPID
    {
        
        VSFPROPID_NIL = -1,
        
        /// <summary>
        /// LAST shares -3000 with VSFPROPID_Type, making it the highest value in the span.
        /// </summary>
        VSFPROPID_LAST = -3000,
        
        VSFPROPID_Type = -3000,
        
        VSFPROPID_DocView = -3001,
        
        VSFPROPID_SPFrame = -3002,
        
        VSFPROPID_SPProjContext = -3003,
        
        VSFPROPID_Caption = -3004,
        
        VSFPROPID_WindowState = -3007,
        
        VSFPROPID_FrameMode = -3008,
        
        VSFPROPID_IsWindowTabbed = -3009,
        
        VSFPROPID_UserContext = -3010,
        
        VSFPROPID_ViewHelper = -3011,
        
        VSFPROPID_ShortCaption = -3012,
        
        VSFPROPID_WindowHelpKeyword = -3013,
        
        VSFPROPID_WindowHelpCmdText = -3014,
        
        VSFPROPID_DocCookie = -4000,
        
        VSFPROPID_OwnerCaption = -4001,
        
        VSFPROPID_EditorCaption = -4002,
        
        VSFPROPID_pszMkDocument = -4003,
        
        VSFPROPID_DocData = -4004,
        
        VSFPROPID_Hierarchy = -4005,
        
        VSFPROPID_ItemID = -4006,
        
        VSFPROPID_CmdUIGuid = -4007,
        
        VSFPROPID_CreateDocWinFlags = -4008,
        
        VSFPROPID_guidEditorType = -4009,
        
        VSFPROPID_pszPhysicalView = -4010,
        
        VSFPROPID_InheritKeyBindings = -4011,
        
        VSFPROPID_RDTDocData = -4012,
        
        VSFPROPID_AltDocData = -4013,
        
        VSFPROPID_GuidPersistenceSlot = -5000,
        
        VSFPROPID_GuidAutoActivate = -5001,
        
        VSFPROPID_CreateToolWinFlags = -5002,
        
        VSFPROPID_ExtWindowObject = -5003,
        
        VSFPROPID_MultiInstanceToolNum = -5004,
        
        VSFPROPID_BitmapResource = -5006,
        
        VSFPROPID_BitmapIndex = -5007,
        
        VSFPROPID_ToolbarHost = -5008,
        
        VSFPROPID_HideToolwinContainer = -5009,
        
        /// <summary>
        /// FIRST shares -5009 with VSFPROPID_HideToolwinContainer. With a duplicated value,
        /// Enum.GetName and ToString may return either name, so compare numbers, not names.
        /// </summary>
        VSFPROPID_FIRST = -5009,
    }
}
#pragma warning restore 1591
