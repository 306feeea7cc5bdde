/// <summary>
/// Plain value type with four public fields; Age is unsigned.
/// </summary>
internal struct Teacher
{
    public string Name;
    public uint Age;
    public string Phone;
    public string Address;
}
