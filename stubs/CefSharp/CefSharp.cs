// Stand-in for the CefSharp library (the Chromium Embedded Framework wrapper), which no package
// registry here serves. Chromium is a renderer and is not rebuilt: these are the types and members
// the program calls, and a frame here runs no script.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    /// <summary>
    /// Marks a handler of the browser's context menu. The stand-in shows no context menu, so it
    /// calls nothing on it.
    /// </summary>
    public interface IContextMenuHandler
    {
    }

    public interface IFrame
    {
        Task<JavascriptResponse> EvaluateScriptAsync(string script);
    }

    public class JavascriptResponse
    {
        public bool Success { get; set; }

        public object Result { get; set; }

        public string Message { get; set; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool canGoBack, bool canGoForward, bool isLoading)
        {
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public bool CanGoBack { get; }

        public bool CanGoForward { get; }

        public bool IsLoading { get; }

        public bool CanReload => !IsLoading;
    }

    public class StatusMessageEventArgs : EventArgs
    {
        public StatusMessageEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title)
        {
            Title = title;
        }

        public string Title { get; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address)
        {
            Address = address;
        }

        public string Address { get; }
    }

    /// <summary>
    /// Holds the objects that the page's script may call back. The stand-in runs no script, so it
    /// only keeps them.
    /// </summary>
    public class JavascriptObjectRepository
    {
        private readonly System.Collections.Generic.Dictionary<string, object> objects = new System.Collections.Generic.Dictionary<string, object>();

        public void Register(string name, object objectToBind, bool isAsync)
        {
            objects[name] = objectToBind;
        }
    }

    /// <summary>
    /// A frame of the stand-in browser: every script it is given fails, saying that no script runs.
    /// </summary>
    internal class ScriptlessFrame : IFrame
    {
        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "The stand-in browser runs no script." });
        }
    }
}
