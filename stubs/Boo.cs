// Stand-in for Boo's runtime, which NuGet does not serve: only what the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right)
        {
            return left + right;
        }
    }
}
