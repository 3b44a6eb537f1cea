using System;
using System.IO;
using System.Xml.Serialization;
using Brarovo.Common.Properties;

namespace Brarovo.Common
{
    /// <summary>
    /// The program's settings on this computer, kept in config/Config.xml under the home folder.
    /// </summary>
    [XmlRoot("Config")]
    public class Config : BaseConfig
    {
        private static readonly string ConfigFileName = Path.Combine(Settings.Default.HomePath, "config", "Config.xml");
        private static Config instance;

        /// <summary>
        /// The blank of the last production order saved.
        /// </summary>
        public Guid? LastProductionOrderBlank;

        /// <summary>
        /// Whether external orders choose among the supplier's products rather than the own ones.
        /// </summary>
        public bool SupplierProducts;

        /// <summary>
        /// Whether replenishment takes the supplier's prices.
        /// </summary>
        public bool SubstituteSupplierPrice;

        private static Config Instance
        {
            get
            {
                if (instance == null && !InstanceLoad(ConfigFileName, out instance))
                {
                    instance = new Config();
                }
                return instance;
            }
        }

        public static Guid? ProductionOrderLastBlank
        {
            get { return Instance.LastProductionOrderBlank; }
            set
            {
                Instance.LastProductionOrderBlank = value;
                Instance.InstanceSave(ConfigFileName);
            }
        }

        public static bool UseSupplierProducts
        {
            get { return Instance.SupplierProducts; }
        }

        public static bool NeedSubstituteSupplierPrice
        {
            get { return Instance.SubstituteSupplierPrice; }
        }
    }
}
