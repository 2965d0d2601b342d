/*
 * Abstract base for delivery-invoice print processes. It holds the form number, the order SQL, the
 * grouping and reprint flags, and a database connection that is created when first needed.
 * Subclasses fill in the service-status check, form loading, order loading, form validation and
 * order update steps, each over that shared state. Progress is reported by assigning Percent,
 * which passes the new value to any PercentChanged subscribers.
 */
using System.Data;
using CommonLib;
using EMP.Common;

namespace EMP.TOrder.DeliveryInvoicePrint.Process
{
    internal abstract class DeliveryInvoicePrintProcess
    {
        protected bool Groupping { get; set; }
        protected string OrderSql { get; set; }
        protected DataSet OrderDataSet { get; set; }
        protected int FormNumber { get; set; }
        protected DataRow FormInfoDataRow { get; set; }
        protected bool IsReprint { get; set; }

        #region Event Handling
        /// <summary>
        /// Backing value for Percent; only the setter writes it.
        /// </summary>
        private int _percent;
        public int Percent
        {
            get
            {
                return this._percent;
            }

            // Every assignment raises PercentChanged, even when the value has not changed; with no
            // subscribers it does nothing.
            protected set
            {
                _percent = value;
                this.PercentChanged?.Invoke(this._percent);
            }
        }
        // 이벤트 Defining
        public event SetPercentChangeHandler PercentChanged;
        #endregion

        /// <summary>
        /// A null percentChanged is skipped, so the event stays empty until someone subscribes.
        /// </summary>
        public DeliveryInvoicePrintProcess(int formNumber, string orderSql, bool groupping, bool isReprint = false, SetPercentChangeHandler percentChanged = null)
        {
            FormNumber = formNumber;
            OrderSql = orderSql;
            IsReprint = isReprint;
            Groupping = groupping;
            if (percentChanged != null)
            {
                this.PercentChanged += percentChanged;
            }
        }

        private BeatMysql m_tmp = null;
        /// <summary>
        /// Builds the BeatMysql connection from AppData.User.UserConn on first read and reuses it
        /// after that. If construction throws, the exception is swallowed and null is returned, so
        /// the next read tries again.
        /// </summary>
        protected BeatMysql m
        {
            get
            {
                try
                {
                    if (this.m_tmp == null) { this.m_tmp = new BeatMysql(AppData.User.UserConn, AppData.ShowServerError); }
                    return this.m_tmp;
                }
                catch { }
                return null;
            }
            set { this.m_tmp = value; }
        }

        /// <summary>
        /// Item1 is the final status and Item2 the message shown when it is false.
        /// </summary>
        protected abstract RioTuple<bool /*Exists*/, string /*Message*/> CheckDeliveryServiceStatus();
        protected abstract void LoadDeliveryInvoiceForm();
        protected abstract void LoadOrderData();
        protected abstract RioTuple<bool, string> ValidateDeliveryInvoiceForm();
        protected abstract void UpdateOrderData();

        /// <summary>
        /// The three virtual hooks below are empty by default; subclasses override only the ones
        /// they need.
        /// </summary>
        protected virtual void AddColumns()
        {

        }

        protected virtual void InitPrinter()
        {

        }

        protected virtual void SetDeliveryData()
        {

        }
    }
}
