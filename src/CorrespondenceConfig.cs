using System.Configuration;

namespace Welririx.Core.ConfigurationNew.Derived.Correspondence
{
    /// <summary>
    /// The CORRESPONDENCE section of ConfigurationNew/CorrespondenceConfiguration.config: the
    /// correspondence processes and the folders by path name.
    /// </summary>
    public class CorrespondenceConfig : ConfigurationSection
    {
        [ConfigurationProperty("Processes")]
        public ProcessesConfigElement Processes
        {
            get { return (ProcessesConfigElement)this["Processes"]; }
        }

        [ConfigurationProperty("Paths")]
        public PathsConfigElement Paths
        {
            get { return (PathsConfigElement)this["Paths"]; }
        }
    }

    /// <summary>
    /// The configured correspondence processes.
    /// </summary>
    [ConfigurationCollection(typeof(ProcessConfigElement), AddItemName = "Process")]
    public class ProcessesConfigElement : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ProcessConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ProcessConfigElement)element).ProcessId + "/" + ((ProcessConfigElement)element).ProcessName;
        }
    }

    /// <summary>
    /// One correspondence process type.
    /// </summary>
    public class ProcessConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("ProcessId")]
        public int ProcessId { get { return (int)this["ProcessId"]; } }

        [ConfigurationProperty("ProcessName")]
        public string ProcessName { get { return (string)this["ProcessName"]; } }

        [ConfigurationProperty("ProductFamily")]
        public string ProductFamily { get { return (string)this["ProductFamily"]; } }

        /// <summary>Moniker of the business object that gives the correspondence's content and contacts.</summary>
        [ConfigurationProperty("Moniker")]
        public string Moniker { get { return (string)this["Moniker"]; } }

        /// <summary>Name of the XML node that holds one entity's content; null when not configured.</summary>
        [ConfigurationProperty("XmlNodeArgument", DefaultValue = null)]
        public string XmlNodeArgument { get { return (string)this["XmlNodeArgument"]; } }

        [ConfigurationProperty("CreateImages")]
        public bool CreateImages { get { return (bool)this["CreateImages"]; } }

        [ConfigurationProperty("SaveDetails")]
        public bool SaveDetails { get { return (bool)this["SaveDetails"]; } }
    }

    /// <summary>
    /// The configured folders.
    /// </summary>
    [ConfigurationCollection(typeof(PathConfigElement), AddItemName = "Path")]
    public class PathsConfigElement : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new PathConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PathConfigElement)element).PathName;
        }
    }

    /// <summary>
    /// One folder, by path name (see CorrespondencePathNames).
    /// </summary>
    public class PathConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("PathName", IsKey = true, IsRequired = true)]
        public string PathName { get { return (string)this["PathName"]; } }

        [ConfigurationProperty("Folder", IsRequired = true)]
        public string Folder { get { return (string)this["Folder"]; } }
    }
}
