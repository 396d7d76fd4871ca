/// <summary>
/// Moves this object along one chosen axis every frame by gameData.levelSpeed, adding it or, with
/// negativeDirection, subtracting it. Direction picks the axis, and the other coordinates are kept.
/// </summary>
[System.Serializable]
public enum Direction
{
	translateX,
	translateY,
	translateZ,
}

[System.Serializable]
public class tileMovement : UnityEngine.MonoBehaviour
{
	public Direction direction;
	public bool negativeDirection;
	
	public tileMovement()
	{
	}
	
	public virtual void Update()
	{
		// Each call moves the tile by levelSpeed units with no deltaTime factor, so distance per
		// second follows the frame rate. For example, with levelSpeed -0.1, a tile at x 2 moves to
		// 1.9 in one frame, or to 2.1 with negativeDirection.
		switch (direction)
		{
			case Direction.translateX:
				// The negative direction subtracts levelSpeed.
				if (negativeDirection)
				{
					// While levelSpeed is negative, this moves tiles toward larger x, where the
					// cleanup script removes them once past x = 3.
					float moveTile = (this.transform.position.x - gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.x = moveTile;
					this.transform.position = position;
				}
				else
				{
					float moveTile = (this.transform.position.x + gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.x = moveTile;
					this.transform.position = position;
				}
				break;
			case Direction.translateY:
				if (negativeDirection)
				{
					float moveTile = (this.transform.position.y - gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.y = moveTile;
					this.transform.position = position;
				}
				else
				{
					float moveTile = (this.transform.position.y + gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.y = moveTile;
					this.transform.position = position;
				}
				break;
			case Direction.translateZ:
				if (negativeDirection)
				{
					float moveTile = (this.transform.position.z - gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.z = moveTile;
					this.transform.position = position;
				}
				else
				{
					float moveTile = (this.transform.position.z + gameData.levelSpeed);
					UnityEngine.Vector3 position = this.transform.position;
					position.z = moveTile;
					this.transform.position = position;
				}
				break;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
