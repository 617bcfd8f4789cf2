/*
 * Declares managed views of a COM translation engine's interfaces and wires up its outgoing
 * events. An event provider takes the engine object and asks it for the connection point of the
 * dispatch-based _ITranslationEvents interface. For each handler added, it creates a sink helper,
 * advises it to that point, and keeps it in a list together with its cookie. When the engine
 * raises Done or WriteSentence through IDispatch, the call lands on a sink helper, which forwards
 * it to the single delegate it holds; removing a handler finds that helper, unadvises it by cookie
 * and drops it. The remaining interfaces describe source, sink, progress, preferences and helper
 * objects that pass strings as BSTRs and are reached by dispatch ID.
 */
namespace SolviDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///SolviDex._ITranslationEvents_SinkHelper
    ///</summary>
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ITranslationEvents_SinkHelper : _ITranslationEvents {
        
        /// <summary>
        /// Set by the event provider right after this helper is advised; while it is still null, an
        /// incoming Done call is silently dropped.
        /// </summary>
        public _ITranslationEvents_DoneEventHandler m_DoneDelegate;
        
        /// <summary>
        /// The provider creates a fresh helper per added handler, so in practice a helper carries
        /// only one of the two delegates; the other stays null and its event does nothing here.
        /// </summary>
        public _ITranslationEvents_WriteSentenceEventHandler m_WriteSentenceDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise, written straight into this field through an
        /// out argument; it is the only key Unadvise needs to detach this helper from the engine.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so code outside this assembly cannot create helpers directly; every field
        /// starts empty until Advise fills the cookie and the provider sets one delegate.
        /// </summary>
        internal _ITranslationEvents_SinkHelper() {
            m_dwCookie = 0;
            m_DoneDelegate = null;
            m_WriteSentenceDelegate = null;
        }
        
        /// <summary>
        /// Called by the engine through IDispatch under dispatch ID 1. The null check matters
        /// because a helper is advised before its delegate is set, and a helper added for
        /// WriteSentence never gets a Done delegate.
        /// </summary>
        public void Done(int terminatedNormally) {
            if (m_DoneDelegate != null) {
                m_DoneDelegate(terminatedNormally);
            }
        }
        
        /// <summary>
        /// Passes all twelve arguments through unchanged and in the same order; the ten object
        /// parameters arrive as whatever the engine sent, so any typing is left to the handler.
        /// </summary>
        public void WriteSentence(object textBlock, object source, object destination, object rule, object before, object after, object origSource, object guidance, object preRuleMods, object postRuleMods, int position, string flags) {
            if (m_WriteSentenceDelegate != null) {
                m_WriteSentenceDelegate(textBlock, source, destination, rule, before, after, origSource, guidance, preRuleMods, postRuleMods, position, flags);
            }
        }
    }
    
    /// <summary>
    ///SolviDex._ITranslationEvents
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("D7292AD9-BB2C-45B6-AD53-6FB59B9C6701")]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ITranslationEvents {
        
        /// <summary>
        /// Dispatch ID 1 is the number the engine uses to invoke this callback; the sink helper
        /// implements this interface, so the ID, not the method order, routes the call to its Done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void Done(int terminatedNormally);
        
        /// <summary>
        /// Dispatch ID 2; the delegate type and the sink helper repeat this exact signature, so a
        /// change here must be made in all three places.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        void WriteSentence(object textBlock, object source, object destination, object rule, object before, object after, object origSource, object guidance, object preRuleMods, object postRuleMods, int position, string flags);
    }
    
    /// <summary>
    ///SolviDex._ITranslationEvents_DoneEventHandler
    ///</summary>
    public delegate void _ITranslationEvents_DoneEventHandler(int terminatedNormally);
    
    /// <summary>
    ///SolviDex._ITranslationEvents_WriteSentenceEventHandler
    ///</summary>
    public delegate void _ITranslationEvents_WriteSentenceEventHandler(object textBlock, object source, object destination, object rule, object before, object after, object origSource, object guidance, object preRuleMods, object postRuleMods, int position, string flags);
    
    /// <summary>
    ///SolviDex._ITranslationEvents_EventProvider
    ///</summary>
    public sealed class _ITranslationEvents_EventProvider {
        
        /// <summary>
        /// Set once in the constructor and shared by every Advise and Unadvise call.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// One entry per handler currently attached, in the order added. Removal searches this
        /// list, so if the same handler was added twice, the first matching helper is the one
        /// detached.
        /// </summary>
        private System.Collections.Generic.List<_ITranslationEvents_SinkHelper> m_aEventSinkHelpers = new System.Collections.Generic.List<_ITranslationEvents_SinkHelper>();
        
        /// <summary>
        /// Finds the engine's connection point for _ITranslationEvents. Each handler added gets a
        /// sink helper of its own, advised to that point.
        /// </summary>
        public _ITranslationEvents_EventProvider(object engine) {
            // The connection point is looked up by the GUID from the interface's Guid attribute;
            // the cast on the next line throws InvalidCastException if the engine does not
            // implement IConnectionPointContainer.
            System.Guid iid = typeof(_ITranslationEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(engine)).FindConnectionPoint(ref iid, out m_ConnectionPoint);
        }
        
        public event _ITranslationEvents_DoneEventHandler Done {
            add {
                // Advises a new helper first and only then stores the handler, so adding the same
                // handler twice creates two helpers and makes it run twice per event.
                Advise().m_DoneDelegate = value;
            }
            remove {
                // Delegate == compares target and method, so a separate delegate instance wrapping
                // the same method on the same object still finds its helper; a handler never added
                // matches nothing and removal does nothing.
                _ITranslationEvents_SinkHelper sink = m_aEventSinkHelpers.Find(s => s.m_DoneDelegate == value);
                if (sink != null) {
                    Unadvise(sink);
                    // Cleared after unadvising so the detached helper no longer holds a reference
                    // to the handler.
                    sink.m_DoneDelegate = null;
                }
            }
        }
        
        public event _ITranslationEvents_WriteSentenceEventHandler WriteSentence {
            add {
                // Same pattern as Done: one new helper per added handler, whose Done delegate
                // stays null.
                Advise().m_WriteSentenceDelegate = value;
            }
            remove {
                // Looks only at each helper's WriteSentence delegate when choosing which helper to
                // detach.
                _ITranslationEvents_SinkHelper sink = m_aEventSinkHelpers.Find(s => s.m_WriteSentenceDelegate == value);
                if (sink != null) {
                    Unadvise(sink);
                    sink.m_WriteSentenceDelegate = null;
                }
            }
        }
        
        /// <summary>
        /// Builds, advises and records a helper in that order; if Advise throws, the helper is
        /// never added to the list, so no entry is kept without a cookie from the engine.
        /// </summary>
        private _ITranslationEvents_SinkHelper Advise() {
            _ITranslationEvents_SinkHelper sink = new _ITranslationEvents_SinkHelper();
            m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            m_aEventSinkHelpers.Add(sink);
            return sink;
        }
        
        /// <summary>
        /// Detaches from the engine before dropping the list entry; if Unadvise throws, the helper
        /// stays listed and the calling remove accessor never clears its delegate.
        /// </summary>
        private void Unadvise(_ITranslationEvents_SinkHelper sink) {
            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
            m_aEventSinkHelpers.Remove(sink);
        }
    }
    
    /// <summary>
    ///SolviDex.ALLOWCROSSENGINE
    ///</summary>
    public enum ALLOWCROSSENGINE {
        
        /// <summary>
        ///SolviDex.ALLOWCROSSENGINE.ALLOW_CROSS_FALSE
        ///</summary>
        ALLOW_CROSS_FALSE = 0,
        
        /// <summary>
        ///SolviDex.ALLOWCROSSENGINE.ALLOW_CROSS_TRUE
        ///</summary>
        ALLOW_CROSS_TRUE = 1,
    }
    
    /// <summary>
    ///SolviDex.IPreferencesEditorNotifier
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("C5425B1E-150D-4977-AF86-4853AF091A13")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface IPreferencesEditorNotifier {
        
        /// <summary>
        /// The editor object is passed in as an IDispatch pointer, so through this parameter it can
        /// only be used late-bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void NoteShowPreferencesDialogFinished([In] [MarshalAs(UnmanagedType.IDispatch)] object prefsEditor);
    }
    
    /// <summary>
    ///SolviDex.ISimpleTranslationProgress
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("8FFD60F8-D011-4F35-BDA9-F7771AFAE89A")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface ISimpleTranslationProgress {
        
        /// <summary>
        /// Takes the count as a 32-bit int passed in only, under dispatch ID 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        void NoteBytesProcessed([In] int nCharacters);
        
        /// <summary>
        /// Same signature as the Done event in _ITranslationEvents, but reached here as a direct
        /// interface call under dispatch ID 3 rather than through a connection point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void Done(int terminatedNormally);
    }
    
    /// <summary>
    ///SolviDex.ITranslationSink
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("2F0DB5AD-7353-489F-BB87-AC8744A62E98")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface ITranslationSink {
        
        /// <summary>
        /// The string is marshaled as a BSTR on each call; this is the interface's only member, so
        /// output arrives in whatever pieces the caller passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void WriteCharacters([In] [MarshalAs(UnmanagedType.BStr)] string data);
    }
    
    /// <summary>
    ///SolviDex.ITranslationSource
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("70F659EF-425E-4074-A44E-50046B556723")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface ITranslationSource {
        
        /// <summary>
        /// The returned BSTR is converted to a managed string and the native copy is freed by the
        /// marshaler; the signature carries no separate length or end-of-input value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadCharacters();
    }
    
    /// <summary>
    ///SolviDex.IVBAHelper
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("94F7795B-9819-4D2F-BCDE-8CBD8A4C5A70")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface IVBAHelper {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void ShowCancelDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        /// <summary>
        /// A read-only int property: only a getter is declared, carrying the same dispatch ID 2 as
        /// the property itself.
        /// </summary>
        [DispIdAttribute(2)]
        int bCancel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        void HideCancelDialog();
    }

    /// <summary>
    ///SolviDex.IVBAHelper2
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("DD055B4B-5CA2-4FF3-A601-985ACDD64045")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface IVBAHelper2 : IVBAHelper {
        
        /// <summary>
        /// Redeclared with the same dispatch IDs 1, 2 and 3 as in IVBAHelper, so a late-bound call
        /// by ID reaches the same member whichever version of the interface the caller holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        new void ShowCancelDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [DispIdAttribute(2)]
        new int bCancel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        new void HideCancelDialog();
        
        /// <summary>
        /// The members new to this version start at dispatch ID 11, leaving a gap after 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        void ShowCancelDialogNoCancel([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        void DoEvents();
        
        /// <summary>
        /// Read-only int property at dispatch ID 13, declared with a getter only.
        /// </summary>
        [DispIdAttribute(13)]
        int IsWindowsNT {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(13)]
            get;
        }
    }
    
    /// <summary>
    ///SolviDex.IVBAHelper3
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("00CA0C85-F76A-4E5B-98D1-8ED4FF6C1825")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface IVBAHelper3 : IVBAHelper2 {
        
        /// <summary>
        /// Repeats every IVBAHelper2 member with its dispatch ID unchanged before adding its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        new void ShowCancelDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [DispIdAttribute(2)]
        new int bCancel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        new void HideCancelDialog();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        new void ShowCancelDialogNoCancel([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        new void DoEvents();
        
        [DispIdAttribute(13)]
        new int IsWindowsNT {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(13)]
            get;
        }

        /// <summary>
        /// The only member this version adds, at dispatch ID 21, taking one BSTR argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        void ShowGroupingOptionDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrProduct);
    }
    
    /// <summary>
    ///SolviDex.IVBAHelper4
    ///</summary>
    [ComImportAttribute()]
    [GuidAttribute("C5455CD3-2D88-4560-98C3-63B8745A7FD4")]
    [TypeLibTypeAttribute((System.Int16)4160)]
    public interface IVBAHelper4 : IVBAHelper3 {
        
        /// <summary>
        /// This interface's slot layout is whatever its own declarations list, in this order, so it
        /// redeclares every member of IVBAHelper3 first, in that interface's order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        new void ShowCancelDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [DispIdAttribute(2)]
        new int bCancel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        new void HideCancelDialog();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        new void ShowCancelDialogNoCancel([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        new void DoEvents();
        
        [DispIdAttribute(13)]
        new int IsWindowsNT {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(13)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        new void ShowGroupingOptionDialog([In] [MarshalAs(UnmanagedType.BStr)] string bstrProduct);
        
        /// <summary>
        /// The only member this version adds, at dispatch ID 31; it takes no arguments and returns
        /// a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(31)]
        int GetIsVistaEaro();
    }
}
