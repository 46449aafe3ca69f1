/*
 * Turns a process option into its switch text: no option gives an empty string, PATH gives "/Path"
 * and FORCE gives "/FORCE".
 */
namespace Selnevel.Jalletor.App.App
{
    public static class JALLETORProcessOptionEx
    {
        public static string ToStringEx(this JALLETORProcessOption e)
        {
            switch (e)
            {
                case JALLETORProcessOption.NO_OPTION:
                    return "";
                case JALLETORProcessOption.PATH:
                    return "/Path";
                case JALLETORProcessOption.FORCE:
                    return "/FORCE";
            }
            // Any other value, such as an undefined integer cast to the enum, also gives an empty
            // string.
            return "";
        }
    }
}
