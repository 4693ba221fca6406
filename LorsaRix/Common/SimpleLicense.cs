namespace LorsaRix
{
    /// <summary>
    /// Licence of the current user (the type of Program.License, which nothing sets or reads yet).
    /// It is in the namespace LorsaRix, which Program.cs imports.
    /// </summary>
    public class SimpleLicense
    {
    }
}
