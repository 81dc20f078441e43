/*
 * Wraps a database-access assembly that is loaded at run time from a network share and called only
 * through reflection. The static constructor reads the DLL bytes from a UNC path built from the
 * configured server IP, loads them, and then calls the static ClientInit of type
 * ConsoleApp1.Program. An AssemblyResolve handler supplies that assembly's own references from the
 * same share folder. Each public method looks up one static method by name, invokes it and
 * converts the returned object, falling back to a fixed value when the method is missing or the
 * result has the wrong type.
 */
using System;
using System.IO;
using System.Reflection;
using TestingBoards.Other;
using System.Collections.Generic;
using VALMELIX.Configuration;

namespace VALMELIX.Helpers
{
    public class Extension1CHelper
    {
        static readonly string mAssemblyFolderPath;
        static readonly string mAssemblyFileName;
        static readonly string mProjectFolderPath;
        static Assembly mAssembly;
        static Type mProgram;

        /// <summary>
        /// LoadAssembly must run before LoadProgram because the type lookup reads mAssembly. An
        /// exception here surfaces as a TypeInitializationException, and the class then stays
        /// unusable in this AppDomain.
        /// </summary>
        static Extension1CHelper()
        {
            mAssemblyFolderPath = Properties.Resources.Extension1CFolderName;
            mAssemblyFileName = Properties.Resources.Extension1CFileName;
            mProjectFolderPath = @"документы\РАЗРАБОТКА\SOFT\VALMELIX";


            LoadAssembly();
            LoadProgram();
        }

        static void LoadAssembly()
        {
            string path = Path.Combine(@"\\" + Singleton.Instance.Settings.ServerIp, mProjectFolderPath, mAssemblyFolderPath, mAssemblyFileName);
            try
            {
                byte[] data = File.ReadAllBytes(path);
                mAssembly = Assembly.Load(data);
            }
            catch (Exception)
            {
                // The original cause of any read or load failure is discarded.
                throw new Exception("Не удалось получить доступ к расширению для работы с базой данных!");
            }
            // This line is reached only after a successful load, because the throw above skips it.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        static void LoadProgram()
        {
            // ClientInit is optional and is skipped if absent, but a missing Program type aborts
            // initialization.
            mProgram = mAssembly.GetType("ConsoleApp1.Program");
            if (mProgram != null)
                mProgram.GetMethod("ClientInit", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
            else
                throw new Exception("Класс Program не найден!");
        }

        /// <summary>
        /// Returns null, letting resolution fail, when the requester is unknown or does not
        /// reference the requested simple name. A missing file makes ReadAllBytes throw.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string assemblyPath = "";

            if (args.RequestingAssembly == null)
                return null;
            string assemblyFolderPath = Path.Combine(@"\\" + Singleton.Instance.Settings.ServerIp, mProjectFolderPath, mAssemblyFolderPath);
            foreach (var assembly in args.RequestingAssembly.GetReferencedAssemblies())
            {
                string unprocessedAssemblyName = assembly.FullName.Substring(0, assembly.FullName.IndexOf(","));
                string unprocessedAssemblyPathName = args.Name.Substring(0, args.Name.IndexOf(","));
                if (unprocessedAssemblyName == unprocessedAssemblyPathName)
                {
                    assemblyPath = assemblyFolderPath + @"\" + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
                    break;
                }
            }
            if (assemblyPath == "")
                return null;
            byte[] data = File.ReadAllBytes(assemblyPath);
            Assembly loadingAssembly = System.Reflection.Assembly.Load(data);

            return loadingAssembly;
        }

        /// <summary>
        /// Returns null for a missing method, a null result, or a result that is not a
        /// List&lt;string&gt;, because the failed cast is caught.
        /// </summary>
        public static List<string> GetUserList(string groupList)
        {
            try
            {
                var rslt = mProgram.GetMethod("GetTBUserNameList", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, new object[] { groupList });
                if (rslt == null)
                    throw new Exception();
                return(List<string>)rslt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A missing method, a non-bool result or any exception counts as not authorized.
        /// </summary>
        public static bool AuthorizationInDB(string login, string password)
        {
            try
            {
                object rslt = null;
                rslt = mProgram.GetMethod("AuthorizationInDB", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, new object[] { login, password });
                if (rslt is bool)
                    return (bool)rslt;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static int CheckBoardNumberInDB(string boardNumber)
        {
            try
            {
                // A missing method leaves null, which fails the unboxing to int, so that case and
                // any exception from the call both return 4.
                int result = (int)mProgram.GetMethod("CheckBoard", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, new object[] { boardNumber });
                return result;
            }
            catch (Exception)
            {
                return 4;
            }
        }

        /// <summary>
        /// There is no try/catch here, so an exception inside the invoked method propagates as a
        /// TargetInvocationException. A missing method or a non-bool result returns false.
        /// </summary>
        public static bool WriteResultInDB(string boardNumber, bool haveError)
        {
            var result = mProgram.GetMethod("UpdateBoard", BindingFlags.Public | BindingFlags.Static)
                ?.Invoke(null, new object[] { boardNumber, haveError, AuthorizationManager.UserName });
            if (result is bool)
            {
                bool success = (bool)result;
                return success;
            }
            else
                return false;
        }

        public static bool UpdateMBMiddlewareVersion(string boardNumber, string version)
        {
            var result = mProgram.GetMethod("UpdateMBMiddlewareVersion", BindingFlags.Public | BindingFlags.Static)
                ?.Invoke(null, new object[] { boardNumber, version});
            if (result is bool)
            {
                bool success = (bool)result;
                return success;
            }
            else
                return false;
        }

        /// <summary>
        /// The int is cast to BoardTypeEnum without checking that it is a defined member.
        /// </summary>
        public static BoardTypeEnum GetAnalogBoardType(string boardNumber)
        { 
           var result = mProgram.GetMethod("GetAnalogBoardType", BindingFlags.Public | BindingFlags.Static)
               ?.Invoke(null, new object[] { boardNumber });
               if (result is int)
               {              
                    int res = (int)result; 
                    return (BoardTypeEnum)res;
               }
           else
                return BoardTypeEnum.NotInstalled;
        }

        /// <summary>
        /// Maps exactly, and case-sensitively: "VG190417CV" gives MB_REV._3. A null result from a
        /// missing method reaches default, while a result that is not a string throws
        /// InvalidCastException.
        /// </summary>
        public static MB_REV GetMotherBoardType(string boardNumber)
        {
            var result = mProgram.GetMethod("GetMotherBoardType", BindingFlags.Public | BindingFlags.Static)
               ?.Invoke(null, new object[] { boardNumber });

            switch ((string)result)
            {
                case "VG170227":
                    {
                        return MB_REV._1;
                    }
                case "VG190417":
                    {
                        return MB_REV._2;
                    }
                case "VG190417CV":
                    {
                        return MB_REV._3;
                    }
                case "VG190417CR":
                    {
                        return MB_REV._4;
                    }
                case "VG230424":
                    {
                        return MB_REV._5;
                    }
                case "VG230424M":
                    {
                        return MB_REV._6;
                    }
                case "VG230424MCV":
                    {
                        return MB_REV._7;
                    }
                case "VG190417H":
                    {
                        return MB_REV._8;
                    }
                case "VG230424MH":
                    {
                        return MB_REV._9;
                    }
                default:
                    return MB_REV.UNDEFINED;
            }
        }
    }
}
