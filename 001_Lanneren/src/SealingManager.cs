/// <summary>
/// Pays for and seals sealings.
/// </summary>
public class SealingManager : MonoSingleton<SealingManager>
{
    public void Seal(Sealing aSealing)
    {
    }
}
