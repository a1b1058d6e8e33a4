// Stand-in for the suite's framework: the application server that signs users in, creates
// components by moniker or interface, logs, tells the server date and reads the ConfigurationNew files.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core
{
    /// <summary>A signed-in user and the database provider that works for that user.</summary>
    public class UserInfo
    {
        private readonly CDBProvider m_oProvider = new CDBProvider();

        public UserInfo(string p_sUserName)
        {
            UserName = p_sUserName;
        }

        public string UserName { get; private set; }

        public CDBProvider UsersDefaultProvider { get { return m_oProvider; } }

        public CDBProvider GetProvider()
        {
            return m_oProvider;
        }
    }

    public static class ServerApplication
    {
        private static UserInfo m_oCurrentUser;
        private static readonly Dictionary<string, Type> m_dicTypes = new Dictionary<string, Type>();

        /// <summary>The signed-in user.</summary>
        public static UserInfo CurrentUser
        {
            get
            {
                if (m_oCurrentUser == null) throw new InvalidOperationException("No user is signed in.");
                return m_oCurrentUser;
            }
        }

        /// <summary>Signs a user in; components created from then on work for that user.</summary>
        public static UserInfo SignIn(string p_sUserName)
        {
            m_oCurrentUser = new UserInfo(p_sUserName);
            return m_oCurrentUser;
        }

        #region NewComponent

        /// <summary>Creates the component whose full class name is the moniker; null when there is none.</summary>
        public static object NewComponent(string p_sMoniker, UserInfo p_oUser)
        {
            Type l_oType = FindType(p_sMoniker, t => t.FullName == p_sMoniker);
            return l_oType == null ? null : Create(l_oType, p_oUser);
        }

        public static object NewComponent(string p_sMoniker)
        {
            return NewComponent(p_sMoniker, CurrentUser);
        }

        /// <summary>Creates the one class that implements the interface T.</summary>
        public static T NewComponent<T>(UserInfo p_oUser) where T : class
        {
            Type l_oType = FindType(typeof(T).FullName, t => typeof(T).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract);
            return l_oType == null ? null : (T)Create(l_oType, p_oUser);
        }

        public static T NewComponent<T>() where T : class
        {
            return NewComponent<T>(CurrentUser);
        }

        private static object Create(Type p_oType, UserInfo p_oUser)
        {
            object l_oComponent = Activator.CreateInstance(p_oType, true);
            BusinessObject l_oBusinessObject = l_oComponent as BusinessObject;
            if (l_oBusinessObject != null) l_oBusinessObject.UserInfo = p_oUser;
            return l_oComponent;
        }

        private static Type FindType(string p_sKey, Func<Type, bool> p_fnMatch)
        {
            lock (m_dicTypes)
            {
                Type l_oType;
                if (!m_dicTypes.TryGetValue(p_sKey, out l_oType))
                {
                    l_oType = ComponentTypes().FirstOrDefault(p_fnMatch);
                    if (l_oType != null) m_dicTypes[p_sKey] = l_oType;
                }
                return l_oType;
            }
        }

        /// <summary>The classes of the host's folder: its assemblies are loaded on first use.</summary>
        internal static IEnumerable<Type> ComponentTypes()
        {
            LoadHostAssemblies();
            foreach (Assembly l_oAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (l_oAssembly.IsDynamic || !l_oAssembly.GetName().Name.StartsWith("Welririx", StringComparison.Ordinal)) continue;
                Type[] l_arTypes;
                try { l_arTypes = l_oAssembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { l_arTypes = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type l_oType in l_arTypes) yield return l_oType;
            }
        }

        private static bool m_bHostAssembliesLoaded;

        private static void LoadHostAssemblies()
        {
            if (m_bHostAssembliesLoaded) return;
            m_bHostAssembliesLoaded = true;
            HashSet<string> l_hsLoaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            foreach (string l_sFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Welririx*.dll"))
            {
                if (!l_hsLoaded.Contains(Path.GetFileNameWithoutExtension(l_sFile))) Assembly.LoadFrom(l_sFile);
            }
        }

        #endregion

        /// <summary>Moves the component's user to a provider of the given type.</summary>
        public static Result SwitchToProvider(IReadOnlyComponent p_oComponent, ProviderType p_enType)
        {
            if (p_oComponent.UserInfo.GetProvider().TransactionHandler.IsOpen)
            {
                return new Result(2030L, ResultSeverity.Error, "Cannot switch provider inside an open transaction.");
            }
            p_oComponent.UserInfo.GetProvider().DBProviderType = p_enType;
            return Result.Success;
        }

        /// <summary>The server's date and time.</summary>
        public static DateTime GetDateNow()
        {
            return DateTime.Now;
        }

        public static void LogEntry(string p_sSource, ResultSeverity p_enSeverity, int p_iCode, string p_sMessage)
        {
            Trace.WriteLine(string.Format("{0:s} {1} {2} [{3}] {4}", DateTime.Now, p_enSeverity, p_sSource, p_iCode, p_sMessage));
        }

        public static void LogEntry(string p_sMessage, Result p_oResult)
        {
            LogEntry(p_sMessage, p_oResult.Severity, 0, Converter.ResultToString(p_oResult));
        }

        /// <summary>
        /// The ConfigurationNew sections: each *.config file of the folder that the appSetting
        /// "ConfigurationNewFolder" names (default: ConfigurationNew beside the host) declares its
        /// sections and their classes.
        /// </summary>
        public static class ConfigContext
        {
            public const string FolderSetting = "ConfigurationNewFolder";

            /// <summary>The section of that name, read anew from its file.</summary>
            public static object GetConfig(string p_sSectionName)
            {
                string l_sFolder = ConfigurationManager.AppSettings[FolderSetting];
                if (string.IsNullOrEmpty(l_sFolder)) l_sFolder = "ConfigurationNew";
                l_sFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, l_sFolder);
                if (!Directory.Exists(l_sFolder)) return null;
                foreach (string l_sFile in Directory.GetFiles(l_sFolder, "*.config"))
                {
                    ExeConfigurationFileMap l_oMap = new ExeConfigurationFileMap { ExeConfigFilename = l_sFile };
                    Configuration l_oConfig = ConfigurationManager.OpenMappedExeConfiguration(l_oMap, ConfigurationUserLevel.None);
                    ConfigurationSection l_oSection = l_oConfig.GetSection(p_sSectionName);
                    if (l_oSection != null) return l_oSection;
                }
                return null;
            }
        }
    }
}
