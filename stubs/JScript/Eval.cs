// Stand-in for Microsoft.JScript (the .NET Framework JScript engine, which Mono does not have):
// VsaEngine.CreateEngine and Eval.JScriptEvaluate evaluate the expression with the Jint
// JavaScript interpreter.
namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        internal readonly Jint.Engine Engine = new Jint.Engine();

        public static VsaEngine CreateEngine()
        {
            return new VsaEngine();
        }
    }
}

namespace Microsoft.JScript
{
    public static class Eval
    {
        public static object JScriptEvaluate(object source, object unsafeOption, Vsa.VsaEngine engine)
        {
            return engine.Engine.Execute(source.ToString()).GetCompletionValue().ToObject();
        }
    }
}
