// Stand-in for the engine executable: "ICIMEngine.exe <control file>" runs the job the control file
// names in the working folder; the computation lives in ICIMKernelLib.dll beside it.
namespace ICIMEngine
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return ICIMKernelLib.Engine.Run(args, System.Console.Out, System.Console.Error);
        }
    }
}
