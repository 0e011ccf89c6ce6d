namespace ObvaLin.Client
{
	/// <summary>
	/// Handler of an event that carries one value.
	/// </summary>
	internal delegate void SimpleEventHandler<T>(object sender, SimpleEventArgs<T> e);
}
