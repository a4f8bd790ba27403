/*
 * Declares a non-public class with a static Boolean field and an internal static parameterless
 * Initialize method.
 */
namespace ModuleSupport
{
    class ModuleInitializer
    {
        static bool isInitialized;
        internal static void Initialize()
        {
            
        }
    }
}
