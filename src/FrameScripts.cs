/*
 * Extension methods on CefSharp's IFrame that run JavaScript in a frame and turn the outcome into
 * .NET values. Most load a script template from Strings, splice a caller value in with
 * Regex.Replace or concatenation, await EvaluateScriptAsync, then cast response.Result or throw an
 * Exception carrying response.Message when Success is false. A few report Success as a bool
 * instead, and two do not await the evaluation at all. InjectScript records its latest outcome in
 * the shared static _bCodeInjected.
 */
using CefSharp;
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

public static class FrameScripts
{
    public static async Task<bool> HasElementById(this IFrame frame, string Id)
    {
        // A null frame is rejected before any script runs; the first Strings value is the
        // exception message and the second is the parameter name.
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢘᙋ, Strings.ᢎᙋ);
        }
        string code = Strings.ᢾᙋ;

        // Every match of the pattern Strings.ᢒᙋ in the template is replaced by Id as-is;
        // Regex.Replace still reads '$' sequences in Id as substitution tokens.
        code = Regex.Replace(code, Strings.ᢒᙋ, Id);

        // The script's completion value comes back in response.Result once the frame has evaluated
        // it.
        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            // Throws NullReferenceException if the script gives back null, and
            // InvalidCastException if it gives back a value that is not a boolean.
            return (bool)response.Result;
        }
        else
        {
            // A failed evaluation surfaces as a plain Exception carrying CefSharp's message, so
            // its type does not set it apart from other failures.
            throw new Exception(response.Message);
        }
    }
    public static async Task<string> EvaluateQuery(this IFrame frame, string query)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢠᙋ, Strings.ᢢᙋ);
        }
        // The query is placed between two fixed fragments by plain concatenation, with no pattern
        // matching, so it reaches the script unchanged.
        string code = Strings.ᢤᙋ + query + Strings.ᢦᙋ;

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            // The cast passes a null result through as null but throws InvalidCastException for a
            // non-string value such as a number.
            return (string)response.Result;

        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<bool> HasElementByClass(this IFrame frame, string classname)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡀᙋ, Strings.ᡚᙋ);
        }
        string code = Strings.ᡙᙋ;

        // Each match of Strings.ᡞᙋ is replaced by the class name, with the same '$' handling as
        // any Regex.Replace replacement.
        code = Regex.Replace(code, Strings.ᡞᙋ, classname);

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (bool)response.Result;
        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<bool> ElementIdMatches(this IFrame frame, string Id)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢖᙋ, Strings.ᢀᙋ);
        }
        string code = Strings.ᢚᙋ;

        code = Regex.Replace(code, Strings.ᢙᙋ, Id);

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (bool)response.Result;
        }
        else
        {
            // A failed evaluation yields false here rather than an exception, so a script error
            // and a non-match look the same to the caller.
            return false;
        }
    }
    public static async Task<bool> RunBoolScript(this IFrame frame, string classname)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡢᙋ, Strings.ᡤᙋ);
        }
        // The fixed template runs without any substitution.
        string code = Strings.ᡦᙋ;

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (bool)response.Result;
        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<bool> CheckBoolScript(this IFrame frame)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᠢᙋ, Strings.ᠤᙋ);
        }
        string code = Strings.ᠦᙋ;

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (bool)response.Result;
        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<string> GetTextByClass(this IFrame frame, string classname)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡪᙋ, Strings.ᡬᙋ);
        }
        string code = Strings.ᡮᙋ;

        code = Regex.Replace(code, Strings.ᡰᙋ, classname);

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            // ToString accepts any result type, so a number 3 becomes "3", but a null result
            // throws NullReferenceException.
            return response.Result.ToString();
        }
        else
        {
            throw new Exception(response.Message);
        }

    }
    public static async Task<bool> SetPageSize(this IFrame frame, int size)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢲᙋ, Strings.ᣂᙋ);
        }
        string code = Strings.ᣄᙋ;

        // The size is wrapped between Strings.ᣈᙋ and Strings.ᣊᙋ before substitution, so for size
        // 50 the inserted text is those two fragments around "50".
        code = Regex.Replace(code, Strings.ᣆᙋ, Strings.ᣈᙋ + size.ToString() + Strings.ᣊᙋ);

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (bool)response.Result;

        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<string> ReadPageText(this IFrame frame)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡂᙋ, Strings.ᡄᙋ);
        }
        string code = Strings.ᡆᙋ;

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return (string)response.Result;
        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static async Task<string> GetTagText(this IFrame frame, string tag)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢂᙋ, Strings.ᢄᙋ);
        }
        string code = Strings.bkq;

        // Every match of Strings.ᢈᙋ in the template becomes the tag text.
        code = Regex.Replace(code, Strings.ᢈᙋ, tag);

        var response = await frame.EvaluateScriptAsync(code);

        if (response.Success)
        {
            return response.Result.ToString();
        }
        else
        {
            throw new Exception(response.Message);
        }
    }
    public static void DoNothing(this IFrame frame)
    {
    }
    /// <summary>
    /// Shared by every frame and thread; starts false and holds the Success of whichever
    /// InjectScript call finished last.
    /// </summary>
    public static bool _bCodeInjected = false;
    public static async Task<bool> InjectScript(this IFrame frame, string js)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡒᙋ, Strings.ᡔᙋ);
        }
        var response = await frame.EvaluateScriptAsync(js);
        // Assigned only after the await, so a later failed injection resets the flag to false even
        // after an earlier success.
        _bCodeInjected = response.Success;
        return response.Success;
    }
    public static async Task<bool> RunScript(this IFrame frame)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᢪᙋ, Strings.bku);
        }
        string code = Strings.bkw;

        var response = await frame.EvaluateScriptAsync(code);
        // Script errors are reported only as false, and response.Message is discarded.
        return response.Success;
    }
    public static void ReplaceAttribute(this IFrame frame, string attribute)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᣎᙋ, Strings.bkx);

        }
        string code = Strings.ᣒᙋ;
        code = Regex.Replace(code, Strings.ᣔᙋ, attribute);
        // The returned Task is not awaited, so the method returns before the script has run and
        // the caller never observes its failure.
        frame.EvaluateScriptAsync(code);
    }
    public static void SetEnabled(this IFrame frame, bool bEnable = true)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᣀᙋ, Strings.ᣚᙋ);
        }
        string code = Strings.ᣙᙋ;
        // bEnable picks which of two Strings fragments is substituted; calling without an argument
        // takes the Strings.ᣢᙋ branch.
        code = Regex.Replace(code, Strings.ᣞᙋ, bEnable ? Strings.ᣢᙋ : Strings.ᣠᙋ);
        frame.EvaluateScriptAsync(code);
    }
    public static async Task<string> ReadDocument(this IFrame frame)
    {
        if (frame == null)
        {
            throw new ArgumentException(Strings.ᡊᙋ, Strings.ᡘᙋ);
        }
        string code = Strings.ᡎᙋ;
        var response = await frame.EvaluateScriptAsync(code);
        // The failure check comes first, so Result.ToString is reached only on success, though a
        // null result would still throw there.
        if (!response.Success)
        {
            throw new Exception(response.Message);
        }
        return response.Result.ToString();
    }
    public static async Task<string> ReplaceText(this IFrame frame, string str)
    {
        if(frame == null)
        {
            throw new ArgumentException(Strings.ᠪᙋ, Strings.ᠬᙋ);
        }
        string code = Strings.ᠮᙋ;
        // The caller's string replaces every match of Strings.ᠰᙋ, and the script's result is
        // returned as text.
        code = Regex.Replace(code, Strings.ᠰᙋ, str);
        var response = await frame.EvaluateScriptAsync(code);
        if (!response.Success)
        {
            throw new Exception(response.Message);
        }
        return response.Result.ToString();
    }
}
