/*
 * Holds the settings for the menu-layout export: colours, font, column widths, row height, caption
 * texts, file name and three export counters. One shared object is read on first access to
 * Instance from an XML file in the config folder under the home path. If loading gives nothing,
 * defaults are written to that file and used. Colours are stored as HTML colour strings so they
 * serialise as text, and the matching Value properties convert them back to Color. Each Track
 * method bumps one counter and saves the whole object at once.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Brarovo.Common;
using Brarovo.Common.Properties;

namespace Brarovo.UI.MenuLayoutReport
{
    [XmlRoot("MenuLayoutConfig")]
    public class MenuLayoutConfig : BaseConfig
    {
        private static MenuLayoutConfig instance;
        /// <summary>
        /// Load runs only on the first read, and later reads return the cached object. Edits made
        /// to the file after that point are not picked up until the process restarts.
        /// </summary>
        public static MenuLayoutConfig Instance
        {
            get
            {
                if (instance != null)
                {
                    return instance;
                }
                instance = Load();
                return instance;
            }
        }

        /// <summary>
        /// Built once, when the class is first used, from Settings.Default.HomePath. A home path H
        /// gives H/config/MenuLayoutReport.config.xml, joined with the platform separator.
        /// </summary>
        protected static string ConfigFileName = Path.Combine(Settings.Default.HomePath, "config", "MenuLayoutReport.config.xml");

        public int TotalExportsCount;

        public int FailedExportsCount;

        public int SuccessfulExportsCount;

        public string TopGridHeaderColor = ColorTranslator.ToHtml(Color.FromArgb(208, 206, 206));

        /// <summary>
        /// Reads the colour string from Instance, not from this object. On any other
        /// MenuLayoutConfig object, these Value properties therefore reflect the shared settings.
        /// </summary>
        public Color TopGridHeaderColorValue => ColorTranslator.FromHtml(Instance.TopGridHeaderColor);

        public string SessionColor = ColorTranslator.ToHtml(Color.FromArgb(208, 206, 206));

        public Color SessionColorValue => ColorTranslator.FromHtml(Instance.SessionColor);

        public string AveragePriceColor = ColorTranslator.ToHtml(Color.Transparent);

        public Color AveragePriceColorValue => ColorTranslator.FromHtml(Instance.AveragePriceColor);

        public string DishColor = ColorTranslator.ToHtml(Color.Transparent);

        public Color DishColorValue => ColorTranslator.FromHtml(Instance.DishColor);

        public string BotGridHeaderColor = ColorTranslator.ToHtml(Color.FromArgb(231, 230, 230));

        public Color BotGridHeaderColorValue => ColorTranslator.FromHtml(Instance.BotGridHeaderColor);

        public string FontName = "Calibri";

        public float FontSize = 11;

        public int Column1Width = 384;

        public int Column2Width = 81;

        public int Column3Width = 91;

        public int Column4Width = 74;

        public int BotGridHeaderRowHeight = 40;

        public string TextHeader = "Меню раскладка";

        public string TextDate = "Дата";

        public string TextTotalPeopleAmount = "Количество питающихся";

        public string TextPersonAbbr = "чел";

        public string TextDishesHeader = "Блюда";

        public string TextPerDishAmount = "На блюдо";

        public string TextTotalAmount = "На всех";

        public string TextBotGridProductHeader = "Итого продукты на день";

        public string TextBotGridAmountHeader = "Количество";

        /// <summary>
        /// Holds a {0} placeholder, so it has to be passed through string.Format with one argument
        /// before it is shown.
        /// </summary>
        public string TextBotGridCostHeader = "Стоимость за ед., {0}";

        public string TextBotGridCostSumHeader = "Стоимость";

        public string TextBotGridTotalSum = "Итого";

        public string TextBotGridCostPerPerson = "Расчетная стоимость на одного";

        public string TextSign1 = "Бухгалтер";

        public string TextSign2 = "Врач (диетсестра)";

        public string TextSign3 = "Повар";

        public string TextSign4 = "Кладовщик";

        public string TextSign = "(подпись)";

        public string TextSignMeaning = "(расшифровка подписи)";

        /// <summary>
        /// InstanceLoad reports its result through the out parameter, and null means there was
        /// nothing usable. In that case the defaults are saved straight away, so the next run finds
        /// a file. The bool that InstanceSave returns is not checked here.
        /// </summary>
        public static MenuLayoutConfig Load()
        {
            MenuLayoutConfig result;
            InstanceLoad(ConfigFileName, out result);
            if (result != null)
            {
                return result;
            }
            var newInstance = new MenuLayoutConfig();
            newInstance.InstanceSave(ConfigFileName);
            return newInstance;
        }

        public string FileName = "Меню-раскладка";

        public bool Save()
        {
            return InstanceSave(ConfigFileName);
        }

        /// <summary>
        /// Saving writes every field, so any unsaved edits to colours or texts are persisted
        /// together with the counter.
        /// </summary>
        public void TrackUsage()
        {
            TotalExportsCount++;
            Save();
        }

        public void TrackError()
        {
            FailedExportsCount++;
            Save();
        }

        public void TrackSuccess()
        {
            SuccessfulExportsCount++;
            Save();
        }
    }
}
