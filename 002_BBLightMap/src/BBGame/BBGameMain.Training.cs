namespace BBGame
{
	/// <summary>The battle main's triggers from outside the battle: each moves the battle's flow on.</summary>
	public partial class BBGameMain
	{
		public enum FuncType
		{
			OnTrainingEnd,
		}

		public Transition transition { get; private set; }

		/// <summary>Ending a training battle takes the flow to TraningEnd.</summary>
		public void OnTrigger(FuncType func)
		{
			if (func == FuncType.OnTrainingEnd)
			{
				transition = Transition.TraningEnd;
			}
		}
	}
}
