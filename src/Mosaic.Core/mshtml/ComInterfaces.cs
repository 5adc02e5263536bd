/*
 * Declares the COM interop types that let .NET code receive mouse and context-menu events from an
 * MSHTML document. HTMLDocumentEvents2 is the dispatch sink the document calls.
 * HTMLDocumentEvents2_Event exposes those same events as .NET events, and the delegates give each
 * handler's signature. IHTMLEventObj supplies the button and client coordinates. The
 * TypeIdentifier attributes make these local declarations type-equivalent to the type library's
 * types, so only the members listed here are usable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace mshtml {
/// <summary>
/// ComEventInterface makes the runtime connect an HTMLDocumentEvents2 sink when a handler
/// subscribes. Both interfaces share one GUID, so the sink matches the document's event source.
/// </summary>
[ComImport]
[Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
[ComEventInterface(typeof(HTMLDocumentEvents2), typeof(HTMLDocumentEvents2))]
[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_Event")]
public interface HTMLDocumentEvents2_Event
{
	event HTMLDocumentEvents2_onclickEventHandler onclick;

	event HTMLDocumentEvents2_onmousedownEventHandler onmousedown;

	event HTMLDocumentEvents2_onmousemoveEventHandler onmousemove;

	event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;

	event HTMLDocumentEvents2_oncontextmenuEventHandler oncontextmenu;
}
[ComImport]
[Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeIdentifier]
public interface IHTMLEventObj
{
	/// <summary>
	/// Members are read through IDispatch by the DispIds given, so only those numbers, not
	/// declaration order, must match the object.
	/// </summary>
	int button
	{
		[DispId(1012)]
		get;
	}

	int clientX
	{
		[DispId(1020)]
		get;
	}

	int clientY
	{
		[DispId(1021)]
		get;
	}
}
[ComImport]
[Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeIdentifier]
public interface HTMLDocumentEvents2
{
	/// <summary>
	/// The document invokes each sink method by DispId. onclick and oncontextmenu return a bool to
	/// the caller, while the mouse methods return nothing.
	/// </summary>
	[DispId(-600)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool onclick([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[MethodImpl(MethodImplOptions.PreserveSig)]
	[DispId(-605)]
	void onmousedown([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[DispId(-606)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	void onmousemove([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[DispId(-607)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	void onmouseup([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

	[DispId(1023)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool oncontextmenu([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
/// <summary>
/// Each delegate's parameter and return type must match the corresponding HTMLDocumentEvents2
/// method, so calls can be forwarded to subscribed handlers.
/// </summary>
[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onclickEventHandler")]
public delegate bool HTMLDocumentEvents2_onclickEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_oncontextmenuEventHandler")]
public delegate bool HTMLDocumentEvents2_oncontextmenuEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmousedownEventHandler")]
public delegate void HTMLDocumentEvents2_onmousedownEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmousemoveEventHandler")]
public delegate void HTMLDocumentEvents2_onmousemoveEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
[TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmouseupEventHandler")]
public delegate void HTMLDocumentEvents2_onmouseupEventHandler([In][MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
