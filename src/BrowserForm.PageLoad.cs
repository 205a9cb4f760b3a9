/*
 * Reacts to a browser loading-state change: it updates the back and forward controls, and once
 * loading has stopped it fetches the page source asynchronously into pageSource. It then reports
 * the page as loaded and refreshes the load button on the UI thread. A struct state machine
 * carries this across the one await, and an enum lists extraction modes.
 */
using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;
using Microsoft.VisualBasic.Devices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Compression;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class BrowserForm : Form, IContextMenuHandler
{
	[StructLayout(LayoutKind.Auto)]
	private partial struct LoadingStateMachine : IAsyncStateMachine
	{
		void IAsyncStateMachine.MoveNext()
		{
			int state = State;
			BrowserForm owner = Owner;
			try
			{
				// State 0 means resuming after the source fetch, so the handler context is built
				// only on first entry.
				if (state != 0)
				{
					context = new LoadingStateHandler();
					context.Owner = Owner;
					context.LoadArgs = args;
				}
				try
				{
					bool resuming = state == 0;
					if (!resuming)
					{
						owner.SetBackState(context.LoadArgs.CanGoBack);
						owner.SetForwardState(context.LoadArgs.CanGoForward);
					}
					if (resuming || !context.LoadArgs.IsLoading)
					{
						TaskAwaiter<string> awaiter;
						if (!resuming)
						{
							awaiter = owner.browser.GetSourceAsync().GetAwaiter();
							if (!awaiter.IsCompleted)
							{
								// Setting State to 0 before suspending lets the next MoveNext skip
								// straight to reading the awaited source.
								state = State = 0;
								sourceAwaiter = awaiter;
								Builder.AwaitUnsafeOnCompleted(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = sourceAwaiter;
							sourceAwaiter = default(TaskAwaiter<string>);
							state = State = -1;
						}
						owner.pageSource = awaiter.GetResult();
					}
					owner.AccessPageLoaded(!context.LoadArgs.CanReload, false);
					PageUtilities.RunOnUiThread(owner, context.UpdateLoadButton);
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// The inner block swallows its own exceptions, so only failures while building the
				// context reach SetException.
				State = -2;
				context = null;
				Builder.SetException(exception);
				return;
			}
			State = -2;
			context = null;
			Builder.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
		{
			Builder.SetStateMachine(stateMachine);
		}
	}

	/// <summary>
	/// Values are explicit and out of declaration order, so code using the numbers must match them
	/// as written.
	/// </summary>
	private enum ExtractionMode
	{
		Parent = 1,
		TextNode,
		Link = 4,
		Email = 9,
		Image = 6,
		Property = 10,
		ClickSearchPage = 11,
		ClickDetaiPage = 8,
		LinkDetailPage = 5,
		NextPage = 7,
		DeleteSearchPage = 12,
		DeleteDetailPage = 13,
		PageNumber = 3,
		ScrollSearchPage = 14,
		ScrollDetailPage = 15,
		ClickBack = 16
	}
}
