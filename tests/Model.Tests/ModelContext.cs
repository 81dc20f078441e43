using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

namespace Model.Tests
{
    /// <summary>
    /// A load context of the tests' own: VALMELIX.dll and its dependencies from the program's build folder, the WPF
    /// assemblies from the stand-ins in shims/ (Microsoft.NETCore.App's WindowsBase facade would win in the default context).
    /// The jobs (FileJobs) run in this assembly's copy loaded there.
    /// </summary>
    public class ModelContext : AssemblyLoadContext
    {
        private static readonly Lazy<Type> sJobs = new Lazy<Type>(() =>
        {
            var self = typeof(ModelContext).Assembly;
            string bin = self.GetCustomAttributes<AssemblyMetadataAttribute>().First(g => g.Key == "ValmelixBin").Value;
            var context = new ModelContext(Path.GetFullPath(bin), Path.Combine(AppContext.BaseDirectory, "shims"));
            return context.LoadFromAssemblyPath(self.Location).GetType(typeof(FileJobs).FullName);
        });

        private readonly string mBin, mShims;

        private ModelContext(string bin, string shims) : base("VALMELIX model")
        {
            mBin = bin;
            mShims = shims;
        }

        protected override Assembly Load(AssemblyName name)
        {
            foreach (string folder in new[] { mShims, mBin })
            {
                string path = Path.Combine(folder, name.Name + ".dll");
                if (File.Exists(path))
                {
                    return LoadFromAssemblyPath(path);
                }
            }
            return null; // the framework's and the test runner's
        }

        /// <summary>
        /// Runs the job of that name (a method of FileJobs) in the model's context; its failure is the test's
        /// </summary>
        public static void Run(string job)
        {
            try
            {
                sJobs.Value.GetMethod(job).Invoke(null, null);
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }
}
