/*
 * Lets the player draw freehand blue lines with the mouse or the first touch, each press starting
 * a new Vectrosity line that is kept in listOfLines. While the button or finger stays down, a
 * point is added only after the pointer has moved more than minPixelMove pixels from the last
 * stored point. A line stops growing once it holds maxPoints points. aux_line always refers to the
 * line being extended by the current press.
 */
using UnityEngine;
using System.Collections.Generic;
using Vectrosity;
using Debug = UnityEngine.Debug;

public class DrawMouse : MonoBehaviour {
	/// <summary>
	/// Once a line's point count reaches this cap, canDraw goes false and further moves are ignored
	/// until the next press starts a new line.
	/// </summary>
	private int maxPoints = 5000;
	private float lineWidth = 8.0f;
	private VectorLine aux_line;
	
	private Vector2 previousPosition;
	private int minPixelMove = 5;
	/// <summary>
	/// Squared in Start so Update can compare sqrMagnitude without a square root; with 5 it is 25,
	/// so a move of (3,4) (25) adds nothing and a move of (4,4) (32) adds a point.
	/// </summary>
	private int sqrMinPixelMove;
	
	private bool canDraw;
	private List<VectorLine> listOfLines;
	
	private Touch touch;

	void Start () {
		listOfLines = new List<VectorLine> ();
		sqrMinPixelMove = minPixelMove * minPixelMove;
	}

	void Update () {

				// Only x and y are kept: the Vector3 becomes a Vector2 when it is compared and
				// stored.
				Vector3 touchPosition = Input.mousePosition;

				if (Input.GetMouseButtonDown (0)) {
						
						// A new line per press keeps separate strokes from being joined; its first
						// point is the press position itself.
						VectorLine newLine = new VectorLine ("DrawnLine", new List<Vector2> (), null, lineWidth, LineType.Continuous, Joins.Weld);
						newLine.color = Color.blue;
						newLine.endPointsUpdate = 1;
						newLine.points2.Clear ();
						newLine.Draw ();

						listOfLines.Add (newLine);
						aux_line = newLine;
						
						previousPosition = touchPosition;
						aux_line.points2.Add (touchPosition);
						canDraw = true;
				} else if (Input.GetMouseButton (0)) {
						// Both the distance threshold and canDraw must pass, so a full line
						// ignores movement.
						if (((Vector2)touchPosition - previousPosition).sqrMagnitude > sqrMinPixelMove && canDraw) {

								previousPosition = touchPosition;
								aux_line.points2.Add (touchPosition);
								// The point that reaches the cap is still added and drawn; only
								// later moves are skipped.
								if(aux_line.points2.Count >= maxPoints){
									canDraw = false;
								}
								aux_line.Draw ();
						}
				} 

				// Only the first touch is read. This path runs only when no mouse button is down,
				// so a touch that the engine also reports as the mouse makes one line, not two.
				else if (Input.touchCount > 0) {
						touch = Input.GetTouch (0);
						if (touch.phase == TouchPhase.Began) {
								VectorLine newLine = new VectorLine ("DrawnLine", new List<Vector2> (), null, lineWidth, LineType.Continuous, Joins.Weld);
								newLine.color = Color.blue;
								newLine.points2.Clear ();
								newLine.Draw ();
		
								listOfLines.Add (newLine);
								aux_line = newLine;
		
								previousPosition = touch.position;
								aux_line.points2.Add (touch.position);
								canDraw = true;
						} else if (touch.phase == TouchPhase.Moved) {
								// Same rule as the mouse path, using touch.position, which is
								// already a Vector2.
								if ((touch.position - previousPosition).sqrMagnitude > sqrMinPixelMove && canDraw) {
										previousPosition = touch.position;
										aux_line.points2.Add (touch.position);
										if(aux_line.points2.Count >= maxPoints){
											canDraw = false;
										}
										aux_line.Draw ();
								}
						}
				}
	}
				
}
