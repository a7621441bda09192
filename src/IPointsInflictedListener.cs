// Told when points inflicted on a gentleman have been shown.
public interface IPointsInflictedListener
{
    void OnPointsInflicted();
}
