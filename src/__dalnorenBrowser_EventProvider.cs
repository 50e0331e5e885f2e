/*
 * Bridges events raised by a COM source object to .NET delegates through its connection point.
 * Each add lazily finds the connection point, then advises a new sink helper that holds one
 * handler and its cookie, and appends that helper to a shared list. Each remove unadvises and
 * drops the first helper holding an equal delegate for that event. When the last helper goes, the
 * connection point is released and both fields are nulled, so the next add starts over. Finalize,
 * also reached through Dispose, unadvises whatever is left, and every method that touches the
 * shared fields locks on the instance.
 */
namespace galbeTix
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	/// <summary>
	/// Implements the event interface explicitly: each interface event forwards to a public
	/// add_/remove_ pair, and every pair runs the same pattern, differing only in which delegate
	/// field of the helper it sets or tests.
	/// </summary>
	internal sealed class __dalnorenBrowser_EventProvider : __dalnorenBrowser_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept for the object's lifetime; Init queries it again
		/// every time the connection point has been released.
		/// </summary>
		IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper per add call, for all events together. Adding the same handler twice
		/// yields two helpers and two cookies. It is null before the first add and after the last
		/// remove or Finalize.
		/// </summary>
		ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected. Add methods test this field and remove methods test the list,
		/// which works because the two are always set and cleared together.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Looks up the connection point for the event interface __dalnorenBrowser, and starts an
		/// empty sink list.
		/// </summary>
		private void Init()
		{
			// The event interface's GUID selects which of the container's connection points is
			// requested.
			Guid aGuid = typeof(__dalnorenBrowser).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out m_ConnectionPoint);
			// The list is created only after the lookup returns, so a failing lookup leaves both
			// fields null and the next add tries again.
			m_aEventSinkHelpers = new ArrayList();
		}

		#region HTMLClick

		public void add_HTMLClick(__dalnorenBrowser_HTMLClickEventHandler aHandler)
		{
			// Locking on the instance serialises all add, remove and Finalize calls, so the list
			// and connection point are never changed by two threads at once.
			lock(this)
			{
				// The first add for any of the events connects; later adds reuse the same
				// connection point.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A fresh helper per subscription gives each handler its own cookie, so it can be
				// unadvised alone.
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				// Advise registers the helper with the COM source and returns the cookie that
				// Unadvise later needs; if it throws, the helper is never listed.
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				// The cookie is stored before the helper is listed, so remove and Finalize always
				// find a usable cookie.
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_HTMLClickDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		public void remove_HTMLClick(__dalnorenBrowser_HTMLClickEventHandler aHandler)
		{
			lock(this)
			{
				// A null list means nothing is subscribed, so removing any handler then does
				// nothing.
				if (m_aEventSinkHelpers == null)
					return;

				// The count is captured once; this is sound because the loop breaks right after
				// its only RemoveAt.
				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					// Helpers created for other events leave this field null and are skipped.
					if (aSinkHelper.m_HTMLClickDelegate != null)
					{
						// Delegate equality compares target and method, so a newly built delegate
						// for the same method on the same object matches. Only the first match is
						// removed: a handler added twice needs two removes.
						if (aSinkHelper.m_HTMLClickDelegate.Equals(aHandler))
						{
							// The helper leaves the list before it is unadvised.
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							// nSinkHelpers is the count before removal, counted over all events.
							// With one HTMLClick and one Focus helper the count is 2, so removing
							// HTMLClick keeps the connection point.
							if (nSinkHelpers == 1)
							{
								// Releases this wrapper's reference to the COM connection point
								// before the field is cleared.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Nulling the list as well sends the next add through Init, which
								// builds a new one.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		/// <summary>
		/// Subscriptions made through the interface land in the public methods above, so both
		/// routes share one list.
		/// </summary>
		event __dalnorenBrowser_HTMLClickEventHandler __dalnorenBrowser_Event.HTMLClick
		{
			add { add_HTMLClick(value); }
			remove { remove_HTMLClick(value); }
		}
		#endregion

		#region HTMLRightClick

		/// <summary>
		/// Same as add_HTMLClick, but the handler goes into the right-click delegate field.
		/// </summary>
		public void add_HTMLRightClick(__dalnorenBrowser_HTMLRightClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_HTMLRightClickDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Matches only helpers whose right-click field is set; the shared-count rule for releasing
		/// the connection point applies here too.
		/// </summary>
		public void remove_HTMLRightClick(__dalnorenBrowser_HTMLRightClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_HTMLRightClickDelegate != null)
					{
						if (aSinkHelper.m_HTMLRightClickDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_HTMLRightClickEventHandler __dalnorenBrowser_Event.HTMLRightClick
		{
			add { add_HTMLRightClick(value); }
			remove { remove_HTMLRightClick(value); }
		}
		#endregion
	
		#region CustomMenuClick

		/// <summary>
		/// Same pattern, storing the handler in the custom-menu-click field.
		/// </summary>
		public void add_CustomMenuClick(__dalnorenBrowser_CustomMenuClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_CustomMenuClickDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose custom-menu-click delegate equals the handler.
		/// </summary>
		public void remove_CustomMenuClick(__dalnorenBrowser_CustomMenuClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_CustomMenuClickDelegate != null)
					{
						if (aSinkHelper.m_CustomMenuClickDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_CustomMenuClickEventHandler __dalnorenBrowser_Event.CustomMenuClick
		{
			add { add_CustomMenuClick(value); }
			remove { remove_CustomMenuClick(value); }
		}
		#endregion

		#region CustomMenuBeforeClick

		/// <summary>
		/// Same pattern, storing the handler in the before-click field.
		/// </summary>
		public void add_CustomMenuBeforeClick(__dalnorenBrowser_CustomMenuBeforeClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_CustomMenuBeforeClickDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose before-click delegate equals the handler.
		/// </summary>
		public void remove_CustomMenuBeforeClick(__dalnorenBrowser_CustomMenuBeforeClickEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_CustomMenuBeforeClickDelegate != null)
					{
						if (aSinkHelper.m_CustomMenuBeforeClickDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_CustomMenuBeforeClickEventHandler __dalnorenBrowser_Event.CustomMenuBeforeClick
		{
			add { add_CustomMenuBeforeClick(value); }
			remove { remove_CustomMenuBeforeClick(value); }
		}
		#endregion

		#region ClipboardCopyCompleted

		/// <summary>
		/// Same pattern, storing the handler in the copy-completed field.
		/// </summary>
		public void add_ClipboardCopyCompleted(__dalnorenBrowser_ClipboardCopyCompletedEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_ClipboardCopyCompletedDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose copy-completed delegate equals the handler.
		/// </summary>
		public void remove_ClipboardCopyCompleted(__dalnorenBrowser_ClipboardCopyCompletedEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_ClipboardCopyCompletedDelegate != null)
					{
						if (aSinkHelper.m_ClipboardCopyCompletedDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_ClipboardCopyCompletedEventHandler __dalnorenBrowser_Event.ClipboardCopyCompleted
		{
			add { add_ClipboardCopyCompleted(value); }
			remove { remove_ClipboardCopyCompleted(value); }
		}
		#endregion

		#region ClipboardCopyBeforeBegin

		/// <summary>
		/// Same pattern, storing the handler in the copy-before-begin field.
		/// </summary>
		public void add_ClipboardCopyBeforeBegin(__dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_ClipboardCopyBeforeBeginDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose copy-before-begin delegate equals the handler.
		/// </summary>
		public void remove_ClipboardCopyBeforeBegin(__dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_ClipboardCopyBeforeBeginDelegate != null)
					{
						if (aSinkHelper.m_ClipboardCopyBeforeBeginDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_ClipboardCopyBeforeBeginEventHandler __dalnorenBrowser_Event.ClipboardCopyBeforeBegin
		{
			add { add_ClipboardCopyBeforeBegin(value); }
			remove { remove_ClipboardCopyBeforeBegin(value); }
		}
		#endregion

		#region ViewerError

		/// <summary>
		/// Same pattern, storing the handler in the viewer-error field.
		/// </summary>
		public void add_ViewerError(__dalnorenBrowser_ViewerErrorEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_ViewerErrorDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose viewer-error delegate equals the handler.
		/// </summary>
		public void remove_ViewerError(__dalnorenBrowser_ViewerErrorEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_ViewerErrorDelegate != null)
					{
						if (aSinkHelper.m_ViewerErrorDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_ViewerErrorEventHandler __dalnorenBrowser_Event.ViewerError
		{
			add { add_ViewerError(value); }
			remove { remove_ViewerError(value); }
		}
		#endregion

		#region Focus

		/// <summary>
		/// Same pattern, storing the handler in the focus field.
		/// </summary>
		public void add_Focus(__dalnorenBrowser_FocusEventHandler aHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__dalnorenBrowser_SinkHelper aSinkHelper = new __dalnorenBrowser_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(aSinkHelper, out nCookie);
				aSinkHelper.m_dwCookie = nCookie;
				aSinkHelper.m_FocusDelegate = aHandler;
				m_aEventSinkHelpers.Add(aSinkHelper);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose focus delegate equals the handler; like the others, it
		/// does nothing when the list is null.
		/// </summary>
		public void remove_Focus(__dalnorenBrowser_FocusEventHandler aHandler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null)
					return;

				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];

					if (aSinkHelper.m_FocusDelegate != null)
					{
						if (aSinkHelper.m_FocusDelegate.Equals(aHandler))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkHelper);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (nSinkHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
		}

		event __dalnorenBrowser_FocusEventHandler __dalnorenBrowser_Event.Focus
		{
			add { add_Focus(value); }
			remove { remove_Focus(value); }
		}
		#endregion

		/// <summary>
		/// Unadvises every listed sink and releases the connection point, leaving the fields as the
		/// last remove does, so that a later add runs Init again.
		/// </summary>
		public void Finalize()
		{
			lock(this)
			{
				// A null connection point means never connected or already torn down, so repeated
				// calls return here.
				if (m_ConnectionPoint == null)
					return;

				// The list needs no null check here, since it is non-null whenever the connection
				// point is.
				int nSinkHelpers = m_aEventSinkHelpers.Count;
				for (int nSinkHelper = 0; nSinkHelper < nSinkHelpers; nSinkHelper++)
				{
					__dalnorenBrowser_SinkHelper aSinkHelper = (__dalnorenBrowser_SinkHelper)
						m_aEventSinkHelpers[nSinkHelper];
					// Helpers are not removed one by one; the whole list is dropped after the
					// loop.
					m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
				}
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		/// <summary>
		/// The cast throws if the object is not a connection point container; no connection is made
		/// until the first add.
		/// </summary>
		public __dalnorenBrowser_EventProvider(object aContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) aContainer;
		}

		public void Dispose()
		{
			// Finalize does the teardown; SuppressFinalize then tells the runtime not to run a
			// finalizer for this object.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
