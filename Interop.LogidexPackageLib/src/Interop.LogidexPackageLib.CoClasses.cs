#pragma warning disable 1591

namespace LogidexPackageLib
{
    /// <summary>
    /// With ComImport and CoClass, new MenuInvoker() in C# creates a MenuInvokerClass object.
    /// Because the interface also derives from _ILogitexEvents_Event, OnMenuCommand handlers can be
    /// attached through the same reference.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("1BEFFA04-28BE-4AF6-8E57-9B20215FAED4")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::LogidexPackageLib.MenuInvokerClass))]
    public interface MenuInvoker: global::LogidexPackageLib.IMenuInvoker, global::LogidexPackageLib._ILogitexEvents_Event
    {
    }
    /// <summary>
    /// Same pattern as MenuInvoker, without events: new PackageController() creates a
    /// PackageControllerClass object, and LogidexPackagePackage below does the same for its class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("6BE1397D-E0E6-4F51-9E0E-6A40CA615711")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::LogidexPackageLib.PackageControllerClass))]
    public interface PackageController: global::LogidexPackageLib.IPackageController
    {
    }
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("D4F3F4B1-E900-4E51-ADB3-D532348F83CB")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::LogidexPackageLib.LogidexPackagePackageClass))]
    public interface LogidexPackagePackage: global::LogidexPackageLib.IVsPackage
    {
    }
    /// <summary>
    /// A tool-window frame of the package and the control hosted in it; WindowObject is null while
    /// the control is being created.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.GuidAttribute("CE579F2C-48F7-49FD-8B06-6DE8861E98A4")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface WindowWrapper
    {
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        object WindowObject { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        global::LogidexPackageLib.IVsWindowFrame WindowFrame { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    /// <summary>
    /// The runtime uses this attribute pair to find the COM source interface and the provider class
    /// that handles subscriptions; the interface itself is hidden and is not exposed back to COM.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(global::LogidexPackageLib._ILogitexEvents), typeof(global::LogidexPackageLib._ILogitexEvents_EventProvider))]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _ILogitexEvents_Event
    {
        
        event global::LogidexPackageLib._ILogitexEvents_OnMenuCommandEventHandler OnMenuCommand;
    }
    internal sealed partial class _ILogitexEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation: adding or removing a handler forwards to add_OnMenuCommand or
        /// remove_OnMenuCommand.
        /// </summary>
        event global::LogidexPackageLib._ILogitexEvents_OnMenuCommandEventHandler global::LogidexPackageLib._ILogitexEvents_Event.OnMenuCommand { add { add_OnMenuCommand(value); } remove { remove_OnMenuCommand(value); } }
        /// <summary>
        /// Unadvises every sink still connected; errors are swallowed, as the connection point may
        /// already be gone when the collector runs this.
        /// </summary>
        private void Cleanup()
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint != null))
                {
                    for (int index = 0; (index < m_aEventSinkHelpers.Count); index = (index + 1))
                    {
                        // Each sink helper holds the cookie its connection returned; Unadvise with
                        // that cookie disconnects the sink from the COM object.
                        m_ConnectionPoint.Unadvise(((global::LogidexPackageLib._ILogitexEvents_SinkHelper)(m_aEventSinkHelpers[index])).m_dwCookie);
                    }
                    // Drops the runtime callable wrapper's reference to the connection point only
                    // after every sink in the list has been unadvised.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        ~_ILogitexEvents_EventProvider()
        {
            Cleanup();
        }
    }
    public enum __FRAMECLOSE
    {
        
        FRAMECLOSE_NoSave = 0,
        
        FRAMECLOSE_SaveIfDirty = 1,
        
        FRAMECLOSE_PromptSave = 2,
    }
}
#pragma warning restore 1591
