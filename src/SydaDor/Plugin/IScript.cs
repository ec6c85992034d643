/*
 * Contract for the script engine that JsHelper looks up and calls.
 */
namespace SydaDor.Plugin
{
    public interface IScript
    {
        string Execute(string script, string file);
    }
}
