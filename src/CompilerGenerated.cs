/// <summary>
/// The callable types that the Boo compiler generated for the project.
/// </summary>
public sealed class CompilerGenerated
{
    /// <summary>
    /// Takes nothing: the pre and post state updates, the camera update.
    /// </summary>
    public delegate void UpdateCallable();

    /// <summary>
    /// Takes the int event code: the states.
    /// </summary>
    public delegate void StateCallable(int evt);
}
