namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	/// <summary>
	/// Длительное действие, обращающееся к модему через enkm.
	/// </summary>
	public abstract class RoutingExecutor : ProlongedActionExecutorBase
	{
		protected Enkm2ArSerial enkm;

		protected RoutingExecutor(string action, bool progressPercentage)
			: base(action, progressPercentage)
		{
		}

		/// <summary>
		/// Закрывает порт, чтобы блокирующее чтение или запись в doWork сразу прервались.
		/// </summary>
		public override void Cancel()
		{
			base.Cancel();
			if (enkm != null)
			{
				enkm.Close();
			}
		}
	}
}
