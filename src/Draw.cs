/*
 * Lets the player draw freehand lines with the mouse or a touch over a rectangle of the screen,
 * and scores how many cells of a hidden 10 by 10 target pattern the pointer passes through. Start
 * lays a grid of cell rectangles over the play area and loads the pattern picked by matrixNumber.
 * Update turns input into Vectrosity lines and sends pointer positions to checkMatrix, which uses
 * squareHit to find the cell and counts each target cell once. On release, checkCompleted compares
 * the count with three thresholds set by the pattern and awards one to three stars. It then stops
 * scoring until a pattern is loaded again through setMatrixNumber, which also resets the count.
 */
using UnityEngine;
using Vectrosity;
using System.Collections.Generic;
using System;

//Base class for drawing controller
public class Draw : MonoBehaviour {
	/// <summary>
	/// Cap on points per line. Once a line reaches it, canDraw turns false and the rest of that
	/// stroke is ignored.
	/// </summary>
	private int maxPoints = 5000;
	/// <summary>
	/// Width given to each new VectorLine; changing it affects only lines created afterwards.
	/// </summary>
	private float lineWidth = 8;
	/// <summary>
	/// Minimum distance in pixels the pointer must travel before another point is added; Start
	/// squares it into sqrMinPixelMove.
	/// </summary>
	private int minPixelMove = 5;
	/// <summary>
	/// The line currently being extended by a drag or touch move; it is replaced at each press or
	/// touch Began.
	/// </summary>
	private VectorLine aux_line;
	private Color lineColor = Color.blue;
	/// <summary>
	/// Last point added to aux_line, used as the origin for the minimum-move test.
	/// </summary>
	private Vector2 previousPosition;
	private int sqrMinPixelMove;
	/// <summary>
	/// Set when a new line starts and cleared when that line reaches maxPoints; it gates adding
	/// points while dragging.
	/// </summary>
	private bool canDraw;
	/// <summary>
	/// Every line drawn since the last deleteLines, kept so they can be destroyed together.
	/// </summary>
	List <VectorLine> listOfLines;
	private Touch touch;
	/// <summary>
	/// Cell rectangles in screen pixels, indexed [row, column], with row 0 at the top of the play
	/// area and column 0 at the left. Start builds them once from the screen size at that moment.
	/// </summary>
	private Rect[ , ] hitMatrix = new Rect[10 , 10];
	/// <summary>
	/// Play area in screen pixels with the origin at the bottom left, as Input.mousePosition uses.
	/// Mouse presses and drags outside it are ignored.
	/// </summary>
	private Rect gameArea;
	private float widthOfMatrixSquare;
	private float heightOfMatrixSquare;
	/// <summary>
	/// Selects which initMatrixN pattern to load; values outside 1 to 19 load no target cells.
	/// </summary>
	public int matrixNumber;
	/// <summary>
	/// Target pattern, indexed [row, column] like hitMatrix. A 1 marks a cell still to be hit; a 0
	/// marks an empty or already hit cell. checkMatrix turns 1 into 0, so each target cell counts
	/// once.
	/// </summary>
	private int[ , ] matrixOfCurrentScene = new int[10, 10];
	/// <summary>
	/// squareHit accepts a cell only where this holds 0; initCurrentMatrix resets every entry to 0.
	/// </summary>
	private int[ , ] currentMatrix = new int[10, 10];
	private List<Vector3> emptyMatrix;
	/// <summary>
	/// Hit counts needed for one, two and three stars. Each pattern sets them, and they must not
	/// decrease from one to three for checkCompleted's ranges to work.
	/// </summary>
	private int matrixTotalHits1Stars;
	private int matrixTotalHits2Stars;
	private int matrixTotalHits3Stars;
	/// <summary>
	/// Number of distinct target cells hit since the last initCurrentMatrix.
	/// </summary>
	private int currentHits;
	/// <summary>
	/// Cleared once stars are awarded, so later releases don't score again. Every pattern loader
	/// sets it back to true.
	/// </summary>
	private bool toCheck = true;

	void Awake(){
		// Created in Awake so the list exists before Start or any outside call to deleteLines.
		listOfLines = new List<VectorLine>();
	}

	void Start () {
		//folosim acest patrat (egal cu distanta la varf)
		sqrMinPixelMove = minPixelMove * minPixelMove;
		// The area starts 5% in from the left and 20% up from the bottom, and spans 90% of the
		// width and 65% of the height. On a 1000 by 800 screen it covers x 50 to 950 and y 160 to
		// 680.
		gameArea = new Rect(Screen.width*0.05f, Screen.height*0.2f, Screen.width*0.9f, Screen.height*0.65f);
		// Each cell is a tenth of the area in each direction: 90 by 52 pixels on that 1000 by 800
		// screen.
		widthOfMatrixSquare = Screen.width*0.9f / 10;
		heightOfMatrixSquare = Screen.height*0.65f / 10;

		float currentWidth = Screen.width*0.05f;
		// Starts at the top row, whose bottom edge sits one cell below the area's top. In the
		// example that is 680 - 52 = 628, so hitMatrix[0,0] is (50, 628, 90, 52).
		float currentHeight = Screen.height*0.2f + Screen.height*0.65f - heightOfMatrixSquare;
		for(int i = 0; i < 10; ++i){
			for(int j = 0; j < 10; ++j){
				//de fiecare data temporarrily asignez currenthit rectangle
				hitMatrix[i,j] = new Rect(currentWidth,currentHeight, widthOfMatrixSquare, heightOfMatrixSquare);
				// Columns advance left to right within a row.
				currentWidth += widthOfMatrixSquare;
			}
			// Returns to the left edge and moves one cell down for the next row, so the row index
			// grows toward the bottom of the screen.
			currentWidth = Screen.width*0.05f;
			currentHeight -= heightOfMatrixSquare;
		}
		// Loads the pattern for whatever matrixNumber holds before Start, for example a value set
		// in the Inspector. currentHits is still 0 here from field initialisation.
		initMatrix();
	}
	
	void Update () {
		//verificam daca e pe ecran (de desi daca e apasat mouse-ul 0 inseamna ca a atins ecranul (am pus doar pentru PC debugging)
		// verificam daca a apasat in sectorul cu rect ul nostru
		//vectrosity pentru a desena
		Vector3 mousePosition = Input.mousePosition;
		// A mouse press inside the area starts a new line and tests its first point against the
		// grid. Presses outside start no line.
		if (Input.GetMouseButtonDown(0) && gameArea.Contains(mousePosition)) {
			checkMatrix(mousePosition);
			VectorLine line = new VectorLine("DrawnLine", new List<Vector2>(), null, lineWidth, LineType.Continuous, Joins.Fill);
			line.color = lineColor;
			line.endPointsUpdate = 1;
			line.points2.Clear();
			line.Draw();
			listOfLines.Add(line);
			//inseamna ca am un push nou
			aux_line = line;
			//punctul anterior e primul punct
			previousPosition = mousePosition;
			//adaugam primul punct la vector2
			line.points2.Add(mousePosition);
			// Set only after aux_line is assigned, so the drag branch has a line to extend.
			canDraw = true;
		}
		//verificam daca a apasat mouse-ul si daca are positive 2d magnitude
		//nu avem nevoie de aproximare
		else if(Input.GetMouseButton(0)){
			// A point is added only if it moved more than minPixelMove, drawing is still allowed
			// and it lies inside the area. Otherwise the sample is dropped and previousPosition
			// stays put, so slow movement accumulates until it passes 5 pixels.
			if (((Vector2)mousePosition - previousPosition).sqrMagnitude > sqrMinPixelMove && canDraw && gameArea.Contains(mousePosition)) {

				previousPosition = mousePosition;
				// The grid check runs only for accepted points, so a fast drag can skip cells that
				// lie between two samples.
				checkMatrix(mousePosition);	
				aux_line.points2.Add(mousePosition);
				// Reaching maxPoints stops further points for this stroke only; the next press
				// sets canDraw again.
				if (aux_line.points2.Count >= maxPoints) {
					canDraw = false;
				}
				// Redraws the line so the new segment shows this frame.
				aux_line.Draw();
			}
		}
		// Scoring runs on each mouse release while toCheck holds, whether or not the press started
		// inside the area. With too few hits nothing happens, and the next release checks again.
		if (Input.GetMouseButtonUp(0) && toCheck) {
			checkCompleted();
		}
		//la fel doar ca functioneaza pentru touch
		if(Input.touchCount > 0){
			// Only the first touch is tracked.
			touch = Input.GetTouch(0);
			// Every frame with a touch, in any phase, tests its position against the grid.
			// Positions outside the play area match no cell, so nothing is counted for them.
			checkMatrix(touch.position);
			// Unlike the mouse press, a touch start doesn't have to be inside the play area.
			if (touch.phase == TouchPhase.Began) {
				VectorLine line = new VectorLine("DrawnLine", new List<Vector2>(), null, lineWidth, LineType.Continuous, Joins.Fill);
				line.color = lineColor;
				line.points2.Clear();
				line.Draw();
				listOfLines.Add(line);
				aux_line = line;
				previousPosition = touch.position;
				line.points2.Add(touch.position);
				canDraw = true;
			}
			else if (touch.phase == TouchPhase.Moved) {
				// Same minimum-move rule as the mouse drag, but without the play-area test.
				if ((touch.position - previousPosition).sqrMagnitude > sqrMinPixelMove && canDraw) {
					previousPosition = touch.position;
					aux_line.points2.Add(touch.position);
					if (aux_line.points2.Count >= maxPoints) {
						canDraw = false;
					}
					aux_line.Draw();
				}
			}
			else if(touch.phase == TouchPhase.Ended && toCheck) {
				checkCompleted();
			}
		}
	}

	/// <summary>
	/// Counts a hit when pos lies in a cell still marked as a target, then clears the mark so
	/// passing over that cell again adds nothing.
	/// </summary>
	private void checkMatrix (Vector3 pos) {
		int[] pozMatrix = squareHit (pos);
		// Row 11 is squareHit's miss code and must be tested before indexing, because 11 is
		// outside the 10 by 10 arrays.
		if (pozMatrix [0] != 11 && matrixOfCurrentScene [pozMatrix [0], pozMatrix [1]] == 1) {
			matrixOfCurrentScene [pozMatrix [0], pozMatrix [1]] = 0;
			currentHits++;
		}
	}

    /// <summary>
    /// Scans rows top to bottom and columns left to right, and returns {row, column} for the first
    /// cell whose rectangle contains pos and whose currentMatrix entry is 0. Rect.Contains with a
    /// Vector3 uses only x and y.
    /// </summary>
    int[] squareHit (Vector3 pos) {
		int[] square = new int[2];
		for (int j = 0; j < 10; ++j) {
			for (int k = 0; k < 10; ++k) {
				//acum nu mai avem nevoie de mini aproximare MARE
				if (hitMatrix[j,k].Contains(pos) && currentMatrix[j, k] == 0) {
					square[0] = j;
					square[1] = k;
					return square;
				}
			}
		}
		//11 e un fel de error code
		square [0] = 11;
		return square;
	}

	/// <summary>
	/// Picks a star count from currentHits using half-open ranges: one star for [t1, t2), two for
	/// [t2, t3), and three from t3 up. Pattern 2 marks 6 cells with thresholds 4, 5 and 6, so 3
	/// hits give nothing and 5 hits give two stars. Each branch plays the Success clip from
	/// Resources, finds the object named exercices, sets stars on its StarsManager, shows the
	/// results and clears toCheck.
	/// </summary>
	void checkCompleted () {
		if (currentHits >= matrixTotalHits1Stars && currentHits < matrixTotalHits2Stars) {
			RecordAndPlaySounds.ClipToPlay = (AudioClip) Resources.Load("Success");
			RecordAndPlaySounds.PlayClip();
			StarsManager sm = GameObject.Find("exercices").GetComponent("StarsManager") as StarsManager;
			sm.setStars(1);
			sm.showResults();
			toCheck = false;
		} else if (currentHits >= matrixTotalHits2Stars && currentHits < matrixTotalHits3Stars) {
			RecordAndPlaySounds.ClipToPlay = (AudioClip) Resources.Load("Success");
			RecordAndPlaySounds.PlayClip();
			StarsManager sm = GameObject.Find("exercices").GetComponent("StarsManager") as StarsManager;
			sm.setStars(2);
			sm.showResults();
			toCheck = false;
		}
		else if (currentHits >= matrixTotalHits3Stars) {
			RecordAndPlaySounds.ClipToPlay = (AudioClip) Resources.Load("Success");
			RecordAndPlaySounds.PlayClip();
			StarsManager sm = GameObject.Find("exercices").GetComponent("StarsManager") as StarsManager;
			sm.setStars(3);
			sm.showResults();
			toCheck = false;
		}
	}

	/// <summary>
	/// The colour is copied into each line when the line is created, so only lines started after
	/// this call use it.
	/// </summary>
	public void setColor(Color color) {
			this.lineColor = color;
	}

	//stergem toate liniile desenate
	public void deleteLines() {
		// Destroys the drawn lines but leaves the hit count and cleared cells alone, so scoring
		// continues from where it was.
		VectorLine.Destroy(listOfLines);
		listOfLines = new List<VectorLine>();
	}

	//pozitionam si improspatam tot
	public void setMatrixNumber(int m){
		//initializeaza toate valorile cu 0;
		this.matrixNumber = m;
		// Reloading the pattern restores every target cell and toCheck. initCurrentMatrix then
		// zeroes currentHits, so the new exercise starts with no hits. Existing lines stay on
		// screen; deleteLines removes them.
		initMatrix();
		initCurrentMatrix();
	}

	/// <summary>
	/// Zeroes the squareHit filter and the hit count; setMatrixNumber is its only caller.
	/// </summary>
	private void initCurrentMatrix () {
		for (int i = 0; i < 10; ++i) {
			for (int j = 0; j < 10; ++j) {
				currentMatrix[i, j] = 0;
			}
		}
		this.currentHits = 0;
	}

	//initializatorile numerelor matricii
	void initMatrix() {
		// Clears every cell first so marks from the previous pattern don't carry over.
		for (int i = 0; i < 10; ++i) {
			for (int j = 0; j < 10; ++j) {
				matrixOfCurrentScene[i, j] = 0;
			}
		}
		// Each case marks cells, sets the thresholds and sets toCheck. The default case loads
		// nothing and leaves the previous thresholds and toCheck unchanged.
		switch(this.matrixNumber){
		case 1: 
			initMatrix1();
			break;
		case 2: 
			initMatrix2();
			break;
		case 3: 
			initMatrix3();
			break;
		case 4: 
			initMatrix4();
			break;
		case 5: 
			initMatrix5();
			break;
		case 6: 
			initMatrix6();
			break;
		case 7: 
			initMatrix7();
			break;
		case 8: 
			initMatrix8();
			break;
		case 9: 
			initMatrix9();
			break;
		case 10: 
			initMatrix10();
			break;
		case 11: 
			initMatrix11();
			break;
		case 12: 
			initMatrix12();
			break;
		case 13: 
			initMatrix13();
			break;
		case 14: 
			initMatrix14();
			break;
		case 15: 
			initMatrix15();
			break;
		case 16: 
			initMatrix16();
			break;
		case 17: 
			initMatrix17();
			break;
		case 18: 
			initMatrix18();
			break;
		case 19: 
			initMatrix19();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Every pattern sets toCheck, marks its cells with 1 at [row, column] and sets the three
	/// thresholds. This one marks 11 cells: column 5 from row 1 down to row 8, plus [2,4], [8,4]
	/// and [8,6]. One star needs 9 hits and three stars need all 11.
	/// </summary>
	void initMatrix1 () {
		toCheck = true;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[3, 5] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[8, 5] = 1;	
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 6] = 1;
		matrixTotalHits1Stars = 9;
		matrixTotalHits2Stars = 10;
		matrixTotalHits3Stars = 11;
	}

	/// <summary>
	/// 6 cells: column 2 down rows 5 to 7, then row 7 across to column 5.
	/// </summary>
	void initMatrix2 () {
		toCheck = true;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixTotalHits1Stars = 4;
		matrixTotalHits2Stars = 5;
		matrixTotalHits3Stars = 6;
	}

	/// <summary>
	/// 14 cells, with thresholds 12, 13 and 14.
	/// </summary>
	void initMatrix3 () {
		toCheck = true;
		matrixOfCurrentScene[2, 3] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixOfCurrentScene[8, 6] = 1;
		matrixTotalHits1Stars = 12;
		matrixTotalHits2Stars = 13;
		matrixTotalHits3Stars = 14;
	}

	/// <summary>
	/// 15 cells are marked, but three stars need only 14, so one cell can be missed for full marks.
	/// </summary>
	void initMatrix4 () {
		toCheck = true;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[4, 6] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[5, 6] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixTotalHits1Stars = 12;
		matrixTotalHits2Stars = 13;
		matrixTotalHits3Stars = 14;
	}

	/// <summary>
	/// 36 assignments, but [5,1] and [5,4] are each set twice. A repeat changes nothing, which
	/// leaves 34 distinct cells, equal to the three-star threshold.
	/// </summary>
	void initMatrix5 () {
		toCheck = true;
		matrixOfCurrentScene[1, 4] = 1;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[1, 6] = 1;
		matrixOfCurrentScene[1, 7] = 1;
		matrixOfCurrentScene[1, 8] = 1;
		matrixOfCurrentScene[2, 1] = 1;
		matrixOfCurrentScene[2, 2] = 1;
		matrixOfCurrentScene[2, 3] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 8] = 1;
		matrixOfCurrentScene[3, 1] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 8] = 1;
		matrixOfCurrentScene[4, 1] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[4, 6] = 1;
		matrixOfCurrentScene[4, 7] = 1;
		matrixOfCurrentScene[5, 1] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[5, 6] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[5, 1] = 1;
		matrixOfCurrentScene[5, 3] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 8] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[6, 8] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[7, 7] = 1;
		matrixOfCurrentScene[7, 8] = 1;
		matrixTotalHits1Stars = 30;
		matrixTotalHits2Stars = 33;
		matrixTotalHits3Stars = 34;
	}

	/// <summary>
	/// 13 cells, with thresholds 11, 12 and 13.
	/// </summary>
	void initMatrix6 () {
		toCheck = true;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 5] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 3] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixTotalHits1Stars = 11;
		matrixTotalHits2Stars = 12;
		matrixTotalHits3Stars = 13;
	}

	/// <summary>
	/// 15 cells in four clusters that don't touch each other, with thresholds 13, 14 and 15.
	/// </summary>
	void initMatrix7 () {
		toCheck = true;
		matrixOfCurrentScene[2, 2] = 1;
		matrixOfCurrentScene[2, 3] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[2, 7] = 1;
		matrixOfCurrentScene[3, 1] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[3, 7] = 1;
		matrixOfCurrentScene[3, 8] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[7, 7] = 1;
		matrixTotalHits1Stars = 13;
		matrixTotalHits2Stars = 14;
		matrixTotalHits3Stars = 15;
	}

	/// <summary>
	/// 14 cells, with thresholds 12, 13 and 14.
	/// </summary>
	void initMatrix8 () {
		toCheck = true;
		matrixOfCurrentScene[2, 3] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 3] = 1;
		matrixOfCurrentScene[5, 6] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixTotalHits1Stars = 12;
		matrixTotalHits2Stars = 13;
		matrixTotalHits3Stars = 14;
	}

	/// <summary>
	/// 26 cells. Two stars start at 24 and three at 26, so 25 hits still give two.
	/// </summary>
	void initMatrix9 () {
		toCheck = true;
		matrixOfCurrentScene[1, 4] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 5] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[3, 7] = 1;
		matrixOfCurrentScene[3, 8] = 1;
		matrixOfCurrentScene[4, 1] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 8] = 1;
		matrixOfCurrentScene[5, 1] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[6, 7] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[7, 7] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 6] = 1;
		matrixOfCurrentScene[8, 7] = 1;
		matrixOfCurrentScene[9, 3] = 1;
		matrixTotalHits1Stars = 23;
		matrixTotalHits2Stars = 24;
		matrixTotalHits3Stars = 26;
	}

	/// <summary>
	/// 23 cells, with thresholds 19, 21 and 23.
	/// </summary>
	void initMatrix10 () {
		toCheck = true;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[6, 1] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[6, 7] = 1;
		matrixOfCurrentScene[7, 1] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[8, 2] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixTotalHits1Stars = 19;
		matrixTotalHits2Stars = 21;
		matrixTotalHits3Stars = 23;
	}

	/// <summary>
	/// 40 cells listed row by row, except [6,3], which sits among row 7. Order doesn't matter
	/// because each line only sets a flag. Thresholds are 35, 37 and 40.
	/// </summary>
	void initMatrix11 () {
		toCheck = true;
		matrixOfCurrentScene[1, 1] = 1;
		matrixOfCurrentScene[1, 2] = 1;
		matrixOfCurrentScene[1, 3] = 1;
		matrixOfCurrentScene[1, 4] = 1;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[1, 6] = 1;
		matrixOfCurrentScene[2, 3] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 7] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 5] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[3, 7] = 1;
		matrixOfCurrentScene[3, 8] = 1;
		matrixOfCurrentScene[4, 1] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 7] = 1;
		matrixOfCurrentScene[4, 8] = 1;
		matrixOfCurrentScene[5, 1] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[5, 8] = 1;
		matrixOfCurrentScene[6, 1] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[6, 8] = 1;
		matrixOfCurrentScene[7, 1] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[7, 7] = 1;
		matrixOfCurrentScene[8, 2] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixOfCurrentScene[8, 6] = 1;
		matrixTotalHits1Stars = 35;
		matrixTotalHits2Stars = 37;
		matrixTotalHits3Stars = 40;
	}

	/// <summary>
	/// 15 cells, with thresholds 13, 14 and 15.
	/// </summary>
	void initMatrix12 () {
		toCheck = true;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[4, 6] = 1;
		matrixOfCurrentScene[5, 3] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixTotalHits1Stars = 13;
		matrixTotalHits2Stars = 14;
		matrixTotalHits3Stars = 15;
	}

	/// <summary>
	/// 31 cells; this is the only pattern reaching column 9. Thresholds are 29, 30 and 31.
	/// </summary>
	void initMatrix13 () {
		toCheck = true;
		matrixOfCurrentScene[1, 2] = 1;
		matrixOfCurrentScene[1, 3] = 1;
		matrixOfCurrentScene[1, 4] = 1;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[1, 6] = 1;
		matrixOfCurrentScene[2, 0] = 1;
		matrixOfCurrentScene[2, 1] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[2, 7] = 1;
		matrixOfCurrentScene[2, 8] = 1;
		matrixOfCurrentScene[3, 0] = 1;
		matrixOfCurrentScene[3, 1] = 1;
		matrixOfCurrentScene[3, 8] = 1;
		matrixOfCurrentScene[3, 9] = 1;
		matrixOfCurrentScene[4, 1] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 8] = 1;
		matrixOfCurrentScene[4, 9] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[5, 8] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[6, 7] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[8, 2] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixTotalHits1Stars = 29;
		matrixTotalHits2Stars = 30;
		matrixTotalHits3Stars = 31;
	}

	/// <summary>
	/// 15 cells, with thresholds 13, 14 and 15.
	/// </summary>
	void initMatrix14 () {
		toCheck = true;
		matrixOfCurrentScene[1, 7] = 1;
		matrixOfCurrentScene[2, 7] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[8, 2] = 1;
		matrixOfCurrentScene[8, 4] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixTotalHits1Stars = 13;
		matrixTotalHits2Stars = 14;
		matrixTotalHits3Stars = 15;
	}

	/// <summary>
	/// 8 cells along rows 8 and 9, the bottom two rows of the grid.
	/// </summary>
	void initMatrix15 () {
		toCheck = true;
		matrixOfCurrentScene[8, 0] = 1;
		matrixOfCurrentScene[8, 1] = 1;
		matrixOfCurrentScene[8, 2] = 1;
		matrixOfCurrentScene[8, 5] = 1;
		matrixOfCurrentScene[9, 3] = 1;
		matrixOfCurrentScene[9, 4] = 1;
		matrixOfCurrentScene[9, 5] = 1;
		matrixOfCurrentScene[9, 6] = 1;
		matrixTotalHits1Stars = 6;
		matrixTotalHits2Stars = 7;
		matrixTotalHits3Stars = 8;
	}

	/// <summary>
	/// 23 cells, with thresholds 20, 22 and 23.
	/// </summary>
	void initMatrix16 () {
		toCheck = true;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 5] = 1;
		matrixOfCurrentScene[3, 6] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[4, 6] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[5, 6] = 1;
		matrixOfCurrentScene[5, 7] = 1;
		matrixOfCurrentScene[5, 8] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[6, 7] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixTotalHits1Stars = 20;
		matrixTotalHits2Stars = 22;
		matrixTotalHits3Stars = 23;
	}

	/// <summary>
	/// 24 cells, with thresholds 22, 23 and 24.
	/// </summary>
	void initMatrix17 () {
		toCheck = true;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[3, 7] = 1;
		matrixOfCurrentScene[4, 2] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 6] = 1;
		matrixOfCurrentScene[4, 7] = 1;
		matrixOfCurrentScene[5, 2] = 1;
		matrixOfCurrentScene[5, 3] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[5, 6] = 1;
		matrixOfCurrentScene[6, 1] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 3] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[6, 5] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[6, 7] = 1;
		matrixOfCurrentScene[6, 8] = 1;
		matrixOfCurrentScene[7, 2] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 6] = 1;
		matrixOfCurrentScene[7, 7] = 1;
		matrixTotalHits1Stars = 22;
		matrixTotalHits2Stars = 23;
		matrixTotalHits3Stars = 24;
	}

	/// <summary>
	/// A single cell, [4,4], with all thresholds at 1. In checkCompleted the first two ranges are
	/// then empty, so one hit goes straight to three stars.
	/// </summary>
	void initMatrix18 () {
		toCheck = true;
		matrixOfCurrentScene[4, 4] = 1;
		matrixTotalHits1Stars = matrixTotalHits2Stars = matrixTotalHits3Stars = 1;
	}

	/// <summary>
	/// 22 cells, with thresholds 19, 21 and 22.
	/// </summary>
	void initMatrix19() {
		toCheck = true;
		matrixOfCurrentScene[1, 3] = 1;
		matrixOfCurrentScene[1, 4] = 1;
		matrixOfCurrentScene[1, 5] = 1;
		matrixOfCurrentScene[2, 4] = 1;
		matrixOfCurrentScene[2, 5] = 1;
		matrixOfCurrentScene[2, 6] = 1;
		matrixOfCurrentScene[2, 7] = 1;
		matrixOfCurrentScene[3, 2] = 1;
		matrixOfCurrentScene[3, 3] = 1;
		matrixOfCurrentScene[3, 4] = 1;
		matrixOfCurrentScene[4, 3] = 1;
		matrixOfCurrentScene[4, 4] = 1;
		matrixOfCurrentScene[4, 5] = 1;
		matrixOfCurrentScene[5, 4] = 1;
		matrixOfCurrentScene[5, 5] = 1;
		matrixOfCurrentScene[6, 2] = 1;
		matrixOfCurrentScene[6, 4] = 1;
		matrixOfCurrentScene[6, 6] = 1;
		matrixOfCurrentScene[7, 3] = 1;
		matrixOfCurrentScene[7, 4] = 1;
		matrixOfCurrentScene[7, 5] = 1;
		matrixOfCurrentScene[8, 3] = 1;
		matrixTotalHits1Stars = 19;
		matrixTotalHits2Stars = 21;
		matrixTotalHits3Stars = 22;
	}
}
