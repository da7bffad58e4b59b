namespace Combat_tanks
{
    /// <summary>
    /// Element type of Game1.projectiles, a list that nothing fills or reads.
    /// </summary>
    public class Projectile
    {
    }
}
