namespace ObvaLin.Client.Controllers
{
	/// <summary>
	/// A part of the program that ControllerManager builds and starts when the program starts
	/// (the class must also carry [Controller] and have a parameterless constructor).
	/// </summary>
	interface IObvaLinController
	{
		/// <summary>
		/// The name shown on the splash screen while the controller loads.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Subscribes the controller to the events it handles.
		/// </summary>
		void Init();
	}
}
