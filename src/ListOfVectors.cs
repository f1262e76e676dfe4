/// <summary>
/// Holds three serializable float coordinates, one per axis.
/// </summary>
[System.Serializable]
public class ListOfVectors
{
  public float xPos;
  public float yPos;
  public float zPos;
}
