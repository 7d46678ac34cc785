/*
 * Runs the DSTChecker entry point in-process with chosen arguments, then reads the values it left
 * in the registry to check the daylight-saving flag and TZ_Status.
 */
using System.Linq;
using System.Reflection;

using Microsoft.Win32;
using Xunit;

namespace DSTChecker
{
    public class ProgramTests
    {
        static void Run(params string[] args)
        {
            // Exceptions thrown by the entry point come out wrapped in TargetInvocationException.
            Assembly.Load("DSTChecker").EntryPoint.Invoke(null, new object[] { args });
        }

        static object Value(string name)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software");
            // Goes two levels below Software; Single() throws unless each level has exactly one
            // subkey.
            for (int i = 0; i < 2; i++) {
                key = key.OpenSubKey(key.GetSubKeyNames().Single());
            }
            return key.GetValue(name);
        }

        [Fact]
        public void NoArgumentsMeansDaylightSavingTime()
        {
            Run();
            Assert.Equal(1, Value("IsDaylightSavingTime"));
            Assert.Equal(1, Value("TZ_Status"));
        }

        [Fact]
        public void DecemberIsNotDaylightSavingTime()
        {
            Run("2010", "12", "1", "12", "0", "0");
            Assert.Equal(0, Value("IsDaylightSavingTime"));
            Assert.Equal(1, Value("TZ_Status"));
        }

        [Fact]
        public void ImpossibleDateFailsAndLeavesStatusAtZero()
        {
            // Relies on the wrapping from Run.
            Assert.Throws<TargetInvocationException>(() => Run("2010", "2", "30", "1", "1", "1"));
            Assert.Equal(0, Value("TZ_Status"));
        }
    }
}
