/*
 * Declares the managed view of a COM component: a coclass with two string-in, string-out methods
 * and helpers for its event source. The event provider keeps the component cast to
 * IConnectionPointContainer. Init then looks up the connection point for the events interface and
 * creates an empty list for sink helpers. Calls on the coclass and its interface have no managed
 * body; the runtime forwards them to the COM object and passes strings as BSTRs.
 */
namespace CODEPDF417Lib
{
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(512)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ICCodeGeneEvents_SinkHelper : _ICCodeGeneEvents {
        /// <summary>
        /// This field is public so the code that owns the helper can store and read the connection
        /// cookie; it starts at 0.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create sink helpers.
        /// </summary>
        internal _ICCodeGeneEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    internal sealed class _ICCodeGeneEvents_EventProvider : _ICCodeGeneEvents_Event, System.IDisposable {
        
        /// <summary>
        /// This is the object the provider was built from; Init asks it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// The list stays null until Init runs, so code that uses it must run after Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            // FindConnectionPoint is asked for the events interface's ID; if the container does
            // not expose it, the call fails and no connection point is stored.
            System.Guid eventsInterfaceId = typeof(_ICCodeGeneEvents).GUID;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // If the lookup throws, this line is not reached and the list stays null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _ICCodeGeneEvents_EventProvider(object pcontainer) {
            // The cast asks the COM object for the interface and throws InvalidCastException if it
            // lacks it, so a bad container fails here instead of in Init.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pcontainer));
        }
        
        public void Dispose() {
            // Disposal only tells the garbage collector to skip finalization for this object.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// ComImport with the Guid makes new CCodeGeneClass() create the COM object registered under
    /// that class ID, and ComSourceInterfaces names the events interface it raises.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BE29A3CB-0E80-460B-90EA-1BCAF8F494F5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("CODEPDF417Lib._ICCodeGeneEvents\0\0")]
    public class CCodeGeneClass : ICCodeGene, CCodeGene, _ICCodeGeneEvents_Event {
        
        /// <summary>
        /// With extern and InternalCall, the runtime forwards this call to the COM object, and
        /// DispId 1 matches GetCodeImage in ICCodeGene.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCodeImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OriData);
        
        /// <summary>
        /// This method uses the same BSTR marshaling as GetCodeImage, but it is dispatched under ID
        /// 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCodeImageB([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Base64OriData);
    }
    
    /// <summary>
    /// The Guid is the interface ID the runtime uses when it queries the COM object for this
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E0C47E65-052E-4FC2-9ADA-57D263C69293")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ICCodeGene {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCodeImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OriData);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCodeImageB([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Base64OriData);
    }
}
