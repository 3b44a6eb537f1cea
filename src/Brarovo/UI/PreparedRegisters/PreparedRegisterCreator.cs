namespace Brarovo.UI.PreparedRegisters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Brarovo.Common;
    using Brarovo.Data;
    using Brarovo.UI.Common;
    using Brarovo.UI.Common.Helpers;

    /// <summary>
    /// Класс, инкапсулирующий логику создания и открытия регистра заготовок
    /// </summary>
    public static class PreparedRegisterCreator
    {
        /// <summary>
        /// Создает и открывает регистр заготовок по записям (producs + size) с учетом указанного количества.
        /// </summary>
        /// <param name="records">Записи (producs + size).</param>
        /// <param name="date">Дата для подбора ТТК.</param>
        /// <param name="department">Подразделение организации для подбора ТТК.</param>
        /// <param name="parent">Главная форма.</param>
        public static void CreateAndOpenForRecords(IEnumerable<IDocumentRecordWithProductSize> records, DateTime date, DepartmentEntity department, IWin32Window parent = null)
        {
            // Records for the same product are merged into one quantity before the service is
            // called.
            CreateAndOpenForOrderMap(CreateOrderMap(records), date, department, parent);
        }

        /// <summary>
        /// Создает и открывает регистр заготовок по карте заготовка-количество.
        /// </summary>
        /// <param name="orderMap">Карта заготовка-количество.</param>
        /// <param name="date">Дата для подбора ТТК.</param>
        /// <param name="department">Подразделение организации для подбора ТТК.</param>
        /// <param name="parent">Главная форма.</param>
        public static void CreateAndOpenForOrderMap(Dictionary<Product, decimal> orderMap, DateTime date, DepartmentEntity department, IWin32Window parent = null)
        {
            // This only builds the call; it runs inside AsyncCallHelper below.
            var createPreparedRegistorForWriteOffs = ServiceClientFactory.PreparedRegisterService.CreatePreparedRegisterDocument(date, department, orderMap);

            // Вызываем наш таск, чтобы на главном окне был вывод сообщения о прогрессе или ошибке.
            var result = new AsyncCallHelper<PreparedRegisterDocument>();
            // Returns without a message when the call fails or brings back no document.
            if (!result.Call(createPreparedRegistorForWriteOffs) || !result.HasReturnValue)
                return;

            var preparedRegister = result.Value;
            // A register without items is never opened. The error is shown over parent, or over
            // the main form when parent is null.
            if (preparedRegister.Items.IsEmpty())
            {
                GuiUtil.ShowErrorMessage(parent ?? Brarovo.Framework.Common.MainFormInstance.MainForm, Production.Resources.PreparedRegisterCreatorDocumentDoesNotContainProductsMessage);
                return;
            }
            // Теперь открываем регистр заготовок в новой вкладке.
            StoreCommonInstance.INSTANCE.OpenPreparedRegisterAsNew(preparedRegister);
        }

        /// <summary>
        /// Создаем карту заготовка-количество
        /// </summary>
        /// <param name="records">Записи (producs + size).</param>
        /// <returns>Карта заготовка-количество</returns>
        public static Dictionary<Product, decimal> CreateOrderMap(IEnumerable<IDocumentRecordWithProductSize> records)
        {
            var orderMap = new Dictionary<Product, decimal>();
            // Null records and records without a product are skipped.
            foreach (var rec in records.Where(rec => rec?.Product != null))
            {
                // Amounts of the same product are added together, so 2 and 3.5 give 5.5. Products
                // are matched by their own Equals and GetHashCode.
                if (!orderMap.ContainsKey(rec.Product))
                    orderMap.Add(rec.Product, rec.Amount);
                else
                    orderMap[rec.Product] += rec.Amount;
            }
            return orderMap;
        }

        /// <summary>
        /// Создает и открывает регистр заготовок по документам
        /// </summary>
        /// <param name="documentIds">Id документов</param>
        /// <param name="date">Дата ТТК</param>
        /// <param name="parent">Главная форма.</param>
        public static void CreateAndOpenForDocuments(IEnumerable<Guid> documentIds, DateTime date, IWin32Window parent = null)
        {
            var createPreparedRegistorForWriteOffs = ServiceClientFactory.PreparedRegisterService.CreatePreparedRegisterForDocuments(documentIds.ToList(), date);

            // Вызываем наш таск, чтобы на главном окне был вывод сообщения о прогрессе или ошибке.
            var result = new AsyncCallHelper<ICollection<PreparedRegisterDocument>>();
            if (!result.Call(createPreparedRegistorForWriteOffs))
                return;

            var preparedRegisters = result.Value;
            // Stays true until at least one register with items has been opened. An empty
            // collection from the service also leaves it true.
            bool hasEmptyRegister = true;
            foreach (var preparedRegister in preparedRegisters)
            {
                // Registers without items are skipped; the remaining ones each open in a new tab.
                if (preparedRegister.Items.IsEmpty())
                    continue;
                // Теперь открываем регистр заготовок в новой вкладке.
                StoreCommonInstance.INSTANCE.OpenPreparedRegisterAsNew(preparedRegister);
                hasEmptyRegister = false;
            }

            if (hasEmptyRegister)
            {
                // This is an info message, unlike the error shown for a single empty register.
                GuiUtil.ShowInfoMessage(parent ?? Brarovo.Framework.Common.MainFormInstance.MainForm, Production.Resources.PreparedRegisterCreatorSelectedDocumentsDoNotContainProductsMessage);
                return;
            }
        }
    }
}
