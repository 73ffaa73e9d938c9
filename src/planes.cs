using UnityEngine;

/// <summary>
/// Drives the whole puzzle from one Update loop. flagshadow 0 is the light-choosing phase, 1 is the
/// phase where a shadow copy is steered, and V leaves it. The field i is a sum of per-light weights
/// that picks both which copies appear and which cell tables condition checks.
/// </summary>
public class planes : MonoBehaviour {
	GameObject pl1;
	GameObject pl2;
	GameObject pl3;
	GameObject pl4;
	GameObject cube;
	GameObject ss1;
	GameObject ss2;
	GameObject ss3;
	GameObject ss4;
	Vector3 pos;
	Vector3 posy;
	Vector3 posz;
	private bool place1 = true;
	private bool place2 = true;
	private bool place3 = true;
	private bool place4 = true;
	public Material[] cubemat;
	public Material[] materials;
	public Renderer[] Rend;
	public Renderer cuberend;
	int flagshadow = 0;
	int i = 0;
	bool move4 = false;
	bool move3 = false;
	bool move2 = false;
	bool move1 = false;
	int lights;
	int cubepos;
	int shadowmap;
	Vector3[] r1, r2, r3, r4;

	// Use this for initialization
	void Start()
	{
		// Initializing variables
		cubepos = 1;
		// GameObject.Find returns only active objects, so every lookup must happen before the
		// SetActive(false) calls below. After that these references are the only way back to the
		// lights and copies.
		pl1 = GameObject.Find("L1");
		pl4 = GameObject.Find("L4");
		pl3 = GameObject.Find("L3");
		pl2 = GameObject.Find("L2");
		ss1 = GameObject.Find("ss1");
		ss2 = GameObject.Find("ss2");
		ss3 = GameObject.Find("ss3");
		ss4 = GameObject.Find("ss4");
		cube = GameObject.Find("Player");

		// Disabling planes
		pl2.SetActive(false);
		pl4.SetActive(false);
		pl1.SetActive(false);
		pl3.SetActive(false);
		ss1.SetActive(false);
		ss2.SetActive(false);
		ss3.SetActive(false);
		ss4.SetActive(false);
		// Rend needs at least four entries, one per copy, and materials at least two: index 0 is
		// unselected and index 1 is selected.
		for (int q = 0; q < 4; q++)
			Rend[q].sharedMaterial = materials[0];
		lights = 0;

	}

	// Update is called once per frame
	void Update()
	{
		// And we are done with initialization!

		// Flagshadow is to the state where we choose the shadow (its here to aviod problems with the update)
		if (flagshadow == 0)
		{
			// We verify whether the light buttons are being pressed

			if (Input.GetKeyDown(KeyCode.Alpha4) && !pl4.activeSelf)
			{
				// Activates the light and updates the visual representation (i) of the number pressed
				pl4.SetActive(true);
				// Light weights: key 4 adds 1, key 3 adds 2, key 1 adds 4, key 2 adds 8. Any set
				// of distinct lights gives a unique sum. For example, lights 4 and 2 give 1 + 8 =
				// 9, and activateshadowsouls and condition branch on exactly these sums.
				i++;
				lights++;
			}

			if (Input.GetKeyDown(KeyCode.Alpha3) && !pl3.activeSelf)
			{
				// Activates the light and updates the visual representation (i) of the number pressed
				pl3.SetActive(true);
				i += 2;
				lights++;
			}
			if (Input.GetKeyDown(KeyCode.Alpha1) && !pl1.activeSelf)
			{
				// Activates the light and updates the visual representation (i) of the number pressed
				pl1.SetActive(true);
				i += 4;
				lights++;
			}
			if (Input.GetKeyDown(KeyCode.Alpha2) && !pl2.activeSelf)
			{
				// Activates the light and updates the visual representation (i) of the number pressed
				pl2.SetActive(true);
				i += 8;
				lights++;
			}
			// The cap is checked after this frame's presses are counted, so a third light switches
			// everything off and clears the sum instead of being refused. This keeps i within sums
			// of at most two weights.
			if (Input.GetKeyDown(KeyCode.Alpha0) || lights > 2) // We put here the lights greater than 2 to avoid problems
			{
				// Turns off everything and resets everything
				pl1.SetActive(false);
				pl2.SetActive(false);
				pl4.SetActive(false);
				pl3.SetActive(false);
				i = 0;
				lights = 0;
			}

			// To avoid more headache, here we pass the number we counted to another variable
			shadowmap = i;
			// cubemat needs two entries: index 0 shows that at least one light is on, and index 1
			// shows that none is.
			if (lights > 0)
				cuberend.sharedMaterial = cubemat[0];

			if (lights == 0)
				cuberend.sharedMaterial = cubemat[1];
		}


		// Once flagshadow was changed, the program keeps running while the shadow is being controlled
		if (flagshadow == 1)
		{
			// Here we call the function that will activate the shadow souls
			activateshadowsouls(i);
		}

		// With this the player can choose their shadowsouls, pressing "c"
		if (Input.GetKeyDown(KeyCode.C))
		{
			// Updating some variables to be used later
			pos = cube.transform.position;
			// posy and posz are captured once per C press and used only by the placess methods. A
			// copy placed after this press starts relative to the cube's position at the moment C
			// was pressed, not where it is now.
			posy = new Vector3(0, 1, 0); // No, it is not the up vector... I don't know why but that doesn't work
			posz = new Vector3(0, 0, cube.transform.position.z); // the same here... it shouldn't be difficult to do, but it does not work;
			// C switches to the steering phase and is not limited to flagshadow 0. Pressing it
			// again only refreshes pos, posy and posz; copies already placed keep their positions
			// until V resets the place flags.
			flagshadow = 1;
		}

		// Updating the cube position, where it can be positioned in 3 positions (position 1, that is z > -0.5, position 2, that is, -0.5 > z > -1.5, and z < -1.5, so if the cube is in position 2 or 3 we have to change everything)
		if (cube.transform.position.z > -0.5)
			cubepos = 1;

		if (cube.transform.position.z < -1.5)
			cubepos = 3;

		if ((cube.transform.position.z < -0.5) && (cube.transform.position.z > -1.5))
			cubepos = 2;

		// Now we update
		if (Input.GetKeyDown(KeyCode.V))
		{
			// The place flags must be reset here so that the next steering phase rebuilds the copy
			// positions and cell tables from the new cube position.
			place1 = place2 = place3 = place4 = true;
			// This must run before flagshadow returns to 0 because it reads the move flags to
			// decide where the cube lands; they are cleared after it, so no copy stays selected.
			getplayerback();
			move1 = move2 = move3 = move4 = false;
			flagshadow = 0;
		}
	}

	/// <summary>
	/// The parameter hides the field i, so the i -= 8 further down changes only this local copy.
	/// The field keeps its full value for the next frame, and shadowmap is set before the
	/// subtraction, so it still holds the full sum (for example 9) that condition expects.
	/// </summary>
	void activateshadowsouls(int i)
	{
		// Same idea as above, but if program has been activated (that is, flagshadow = 1)
		shadowmap = i; //Copying i value to "shadowmap" so no conflicts arise

		// All the options are listed here

		if (i == 1) // This is lightsource1

		{
			// Activating the visual

			ss4.SetActive(true);

			if (Input.GetKeyDown(KeyCode.Alpha4))
			{
				// Activating the state: we can move with arrow keys and clicking "4" changes the shadow state
				move4 = true;
				move3 = move2 = move1 = false;
			}
			placess4();
		}

		if (i == 2) // There were some doubts about this indices here as it works in backwards order (from greatest to lowest non zero index) but they behave very similarly so I left only one of them

		{
			ss3.SetActive(true);

			if (Input.GetKeyDown(KeyCode.Alpha3))
			{
				move3 = true;
				move4 = move2 = move1 = false;
			}
			placess3();
		}

		if (i == 3)

		{
			ss4.SetActive(true);
			ss3.SetActive(true);
			placess3();
			placess4();

			// Every one of them behaves normally, like i == 1 or i == 2
			if (Input.GetKeyDown(KeyCode.Alpha4))
			{
				move4 = true;
				move3 = move2 = move1 = false;
			}
			if (Input.GetKeyDown(KeyCode.Alpha3))
			{
				move3 = true;
				move4 = move2 = move1 = false;
			}
		}

		if (i == 4)

		{
			placess1();
			ss1.SetActive(true);

			if (Input.GetKeyDown(KeyCode.Alpha1))
			{
				move1 = true;
				move3 = move2 = move4 = false;
			}
		}

		if (i == 5)

		{
			ss4.SetActive(true);
			ss1.SetActive(true);
			placess1();
			placess4();

			if (Input.GetKeyDown(KeyCode.Alpha4))
			{
				move4 = true;
				move3 = move2 = move1 = false;
			}
			if (Input.GetKeyDown(KeyCode.Alpha1))
			{
				move1 = true;
				move3 = move2 = move4 = false;
			}
		}

		if (i == 6)

		{
			ss1.SetActive(true);
			ss3.SetActive(true);
			placess3();
			placess1();

			// Again, nothing really new
			if (Input.GetKeyDown(KeyCode.Alpha1))
			{
				move1 = true;
				move3 = move2 = move4 = false;
			}
			if (Input.GetKeyDown(KeyCode.Alpha3))
			{
				move3 = true;
				move4 = move2 = move1 = false;
			}
		}

		if (i == 7)

		{
			ss4.SetActive(true);
			ss3.SetActive(true);
			ss1.SetActive(true);
			placess1();
			placess3();
			placess4();

			// Again, nothing really new
			if (Input.GetKeyDown(KeyCode.Alpha3))
			{
				move3 = true;
				move4 = move2 = move1 = false;
			}
			if (Input.GetKeyDown(KeyCode.Alpha4))
			{
				move4 = true;
				move3 = move2 = move1 = false;
			}
			if (Input.GetKeyDown(KeyCode.Alpha1))
			{
				move1 = true;
				move4 = move2 = move3 = false;
			}
		}

		// Same idea here, previous states represented only the lightsources, now they also change shadowsoul type, but are the same "lightsource" state

		// This here will be explained just once because there are the same for every number/state
		if (i >= 8)
		{
			// Activating the visual
			ss2.SetActive(true);

			// Making sure these calculations are done for the given cube position
			placess2();

			// Removing i = 8 from counting to simplify number sorting
			i -= 8;

			// So the possibility to move the shadowsoul is done, again
			if (Input.GetKeyDown(KeyCode.Alpha2))
			{
				move2 = true;
				move4 = move1 = move3 = false;
			}


			// And then this idea is used for every single number in sequence again
			// Everything will work again as previous states: i = 1 - lightsrouce1; i = 2 - lightsource3; i = 3 - lightsource 1 and 4... and so on


			if (i == 1)
			{
				ss4.SetActive(true);

				if (Input.GetKeyDown(KeyCode.Alpha4))
				{
					move4 = true;
					move3 = move2 = move1 = false;
				}
				placess4();
			}

			if (i == 2)
			{
				ss3.SetActive(true);
				if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					move3 = true;
					move4 = move2 = move1 = false;
				}
				placess3();
			}

			if (i == 3)
			{
				ss4.SetActive(true);
				ss3.SetActive(true);
				placess3();
				placess4();
				if (Input.GetKeyDown(KeyCode.Alpha4))
				{
					move4 = true;
					move3 = move2 = move1 = false;
				}
				if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					move3 = true;
					move4 = move2 = move1 = false;
				}

			}

			if (i == 4)
			{
				placess1();
				ss1.SetActive(true);

				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					move1 = true;
					move3 = move2 = move4 = false;
				}

			}

			if (i == 5)
			{
				ss4.SetActive(true);
				ss1.SetActive(true);
				placess1();
				placess4();

				if (Input.GetKeyDown(KeyCode.Alpha4))
				{
					move4 = true;
					move3 = move2 = move1 = false;
				}
				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					move1 = true;
					move3 = move2 = move4 = false;
				}
			}

			if (i == 6)
			{
				ss1.SetActive(true);
				ss3.SetActive(true);
				placess3();
				placess1();
				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					move1 = true;
					move3 = move2 = move4 = false;
				}
				if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					move3 = true;
					move4 = move2 = move1 = false;
				}
			}

			if (i == 7)
			{
				ss4.SetActive(true);
				ss3.SetActive(true);
				ss1.SetActive(true);
				placess1();
				placess3();
				placess4();
				if (Input.GetKeyDown(KeyCode.Alpha3))
				{
					move3 = true;
					move4 = move2 = move1 = false;
				}
				if (Input.GetKeyDown(KeyCode.Alpha4))
				{
					move4 = true;
					move3 = move2 = move1 = false;
				}
				if (Input.GetKeyDown(KeyCode.Alpha1))
				{
					move1 = true;
					move4 = move2 = move3 = false;
				}
			}
		}

		// Here the program calls the function to move the shadowsoul
		if (move4 == true)
			moveshadowsoul(ss4, 4);

		if (move3 == true)
			moveshadowsoul(ss3, 3);

		if (move2 == true)
			moveshadowsoul(ss2, 2);

		if (move1 == true)
			moveshadowsoul(ss1, 1);


	}

	// This function here moves the shadowsoul, passing it as a object ss + "its number"
	void moveshadowsoul(GameObject ss, int j)
	{
		// Updates the color to the current soul
		for (int q = 0; q < 4; q++)
			Rend[q].sharedMaterial = materials[0];

		Rend[j - 1].sharedMaterial = materials[1];

		// We have to verify whether the collision of the cube and shadowsoul happened
		Vector3 dir = Vector3.zero;
		// Only one direction is used per frame. If several keys go down in the same frame, the
		// last test that matches wins, in this order: down, up, left, right, W, S.
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			dir = Vector3.back;
		}
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			dir = Vector3.forward;
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			dir = Vector3.left;
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			dir = Vector3.right;
		}
		if (Input.GetKeyDown(KeyCode.W))
		{
			dir = Vector3.up;
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			dir = Vector3.down;
		}

		// With no key pressed, dir stays zero and normalizes to zero. The target is then the
		// copy's current cell, so the step adds nothing.
		// If it is true, the shadowsoul can be moved
		if (condition(ss, dir))
			ss.transform.position += dir.normalized / 2;

	}

	// While the loop doesn't reoccur, the player autoposition itself according to the last soul the player was controlling
	void getplayerback()
	{
		// This will be explained once again because every one of them are the same. So, moves the cube depending in the soul it was selecting, and sets the active visual of the soul to inactive (making it disappear)
		if (move1)
		{
			// I should be calling posy function here, but it doesn't work as I explained above

			cube.transform.position = ss1.transform.position - Vector3.forward + Vector3.up / 2; // support to make the cube appear above ss position

		}

		if (move2)
		{
			cube.transform.position = ss2.transform.position - Vector3.back + Vector3.up / 2; // support to make the cube appear above ss position
		}

		if (move3)
		{
			cube.transform.position = ss3.transform.position - Vector3.right + Vector3.up / 2; // support to make the cube appear above ss position
		}

		if (move4)
		{
			cube.transform.position = ss4.transform.position + Vector3.right + Vector3.up / 2; // support to make the cube appear above ss position
		}

		// Disabling shadowsouls
		ss1.SetActive(false);
		ss2.SetActive(false);
		ss3.SetActive(false);
		ss4.SetActive(false);
	}


	// From now on, the function will support the collider

	// First of all, we check if we should update the collider or not, checking with the place init values (they are declared ahead)
	// (I know it is very redundant... but do not work when is in functions)
	// This is a way to avoid overweighting the program struggling with calculation that is not needed
	
	// Each shadowsoul gets an array that stores all positions that the shadowsoul can collide with something
	// The darkspheres collision work with checking if the location the shadowsoul is going to move is at least one of these positions
	void placess4()
	{

		if (place4)
		{

			// Copy 4 starts at x = -2 on the cube's z from the moment C was pressed. For example,
			// with a cube z of -1 it starts at (-2, 0, -1).
			ss4.transform.position = new Vector3(-2, 0, 0);
			ss4.transform.position += posz;

			// Cell table: a 3 by 3 half-unit patch around the start, a column half a unit left of
			// the cube at three heights, and fixed patches around x = -1 in rows z = 0, -1 and -2.
			// Entries are built from sums of half units, so they line up with the half-unit steps
			// in moveshadowsoul.
			r4 = new[]{(ss4.transform.position), (ss4.transform.position - Vector3.left/2), (ss4.transform.position + Vector3.left/2), (ss4.transform.position - Vector3.forward/2), (ss4.transform.position - Vector3.forward / 2 - Vector3.left / 2), (ss4.transform.position - Vector3.forward / 2 + Vector3.left / 2), (ss4.transform.position + Vector3.forward / 2), (ss4.transform.position + Vector3.forward / 2 - Vector3.left / 2), (ss4.transform.position + Vector3.forward / 2 + Vector3.left / 2),
			(cube.transform.position  + Vector3.left/2), (cube.transform.position + Vector3.left/2 -  Vector3.forward/2), (cube.transform.position+ Vector3.left/2 +  Vector3.forward/2), (cube.transform.position+ Vector3.left/2 +  Vector3.up /2), (cube.transform.position+ Vector3.left/2 -  Vector3.forward/2 + Vector3.up /2), (cube.transform.position + Vector3.left/2+  Vector3.forward/2 + Vector3.up /2), (cube.transform.position + Vector3.left/2 - Vector3.up/2),(cube.transform.position+Vector3.left/2- Vector3.forward/2 - Vector3.up/2),(cube.transform.position+Vector3.left/2+  Vector3.forward/2 - Vector3.up/2),
			(Vector3.left), (Vector3.left/2), (1.5f*Vector3.left), (Vector3.left - Vector3.forward / 2), (-Vector3.forward / 2 + Vector3.left / 2), (-Vector3.forward / 2 + Vector3.left * 1.5f), (Vector3.left + Vector3.forward / 2), (Vector3.forward / 2 + Vector3.left / 2), (Vector3.forward / 2 + 1.5f * Vector3.left),
			(-Vector3.forward + Vector3.left), (Vector3.left/2  - Vector3.forward), (1.5f*Vector3.left - Vector3.forward), (Vector3.left - Vector3.forward/2 - Vector3.forward), (-Vector3.forward/2 + Vector3.left/2 - Vector3.forward), (-Vector3.forward/2 + Vector3.left*1.5f - Vector3.forward), (Vector3.left+Vector3.forward/2 - Vector3.forward), (Vector3.forward/2 + Vector3.left/2 - Vector3.forward), (Vector3.forward/2 + 1.5f*Vector3.left - Vector3.forward),
			(Vector3.left - 2 * Vector3.forward), (Vector3.left / 2 - 2 * Vector3.forward), (1.5f * Vector3.left - 2 * Vector3.forward), (Vector3.left - Vector3.forward / 2 - 2 * Vector3.forward), (-Vector3.forward / 2 + Vector3.left / 2 - 2 * Vector3.forward), (-Vector3.forward / 2 + Vector3.left * 1.5f - 2 * Vector3.forward), (Vector3.left + Vector3.forward / 2 - 2 * Vector3.forward), (Vector3.forward / 2 + Vector3.left / 2 - 2 * Vector3.forward), (Vector3.forward / 2 + 1.5f * Vector3.left - 2 * Vector3.forward),
			// It must repeat the 72 outputs above with the y increased by one (Vector3.up)
			/*RIGHT ONE*/ (Vector3.up/2+Vector3.left /2), /*LEFT ONE*/ (Vector3.up / 2 + Vector3.left / 2  - Vector3.forward / 2), /*BACK*/ (Vector3.up / 2 + Vector3.left / 2 + Vector3.forward / 2), /*FORWARD ERROR*/ (Vector3.up / 2 + Vector3.left / 2 + Vector3.up /2), /*ERROR UP ERROR*/ (Vector3.up / 2 + Vector3.left / 2 - Vector3.forward / 2 + Vector3.up/2),  (Vector3.up / 2 + Vector3.left / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.left / 2 - Vector3.up /2), (Vector3.up / 2 + Vector3.left / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.left / 2 + Vector3.forward / 2 - Vector3.up / 2),
			// Last cube level
			/*RIGHT ONE*/  (Vector3.up/2+Vector3.back + Vector3.left /2), /*LEFT ONE*/ (Vector3.up / 2 + Vector3.back + Vector3.left / 2  - Vector3.forward / 2), /*BACK*/ (Vector3.up / 2 + Vector3.back + Vector3.left / 2 + Vector3.forward / 2), /*FORWARD ERROR*/ (Vector3.up / 2 + Vector3.back + Vector3.left / 2 + Vector3.up /2), /*ERROR UP ERROR*/ (Vector3.up / 2 + Vector3.back + Vector3.left / 2 - Vector3.forward / 2 + Vector3.up/2),  (Vector3.up / 2 + Vector3.back + Vector3.left / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.back + Vector3.left / 2 - Vector3.up /2), (Vector3.up / 2 + Vector3.back + Vector3.left / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.back + Vector3.left / 2 + Vector3.forward / 2 - Vector3.up / 2),
			// Box in baseboard
			(Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 - Vector3.forward / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 + Vector3.forward / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 - Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 - Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.left / 2 + Vector3.forward / 2 - Vector3.up / 2)
			};

		}

		place4 = false;

	}

	// Everything will work the same bellow, excepty the constant values (2, instead of -2 so it would be the box in the right down)
	void placess3()
	{

		if (place3)
		{

			ss3.transform.position = new Vector3(2, 0, 0);
			ss3.transform.position += posz;

			// Same layout as r4 with left swapped for right.
			r3 = new[]{(ss3.transform.position), (ss3.transform.position - Vector3.right/2), (ss3.transform.position + Vector3.right/2), (ss3.transform.position - Vector3.forward/2), (ss3.transform.position - Vector3.forward / 2 - Vector3.right / 2), (ss3.transform.position - Vector3.forward / 2 + Vector3.right / 2), (ss3.transform.position + Vector3.forward / 2), (ss3.transform.position + Vector3.forward / 2 - Vector3.right / 2), (ss3.transform.position + Vector3.forward / 2 + Vector3.right / 2),
			(cube.transform.position  + Vector3.right/2), (cube.transform.position + Vector3.right/2 -  Vector3.forward/2), (cube.transform.position+ Vector3.right/2 +  Vector3.forward/2), (cube.transform.position+ Vector3.right/2 +  Vector3.up /2), (cube.transform.position+ Vector3.right/2 -  Vector3.forward/2 + Vector3.up /2), (cube.transform.position + Vector3.right/2+  Vector3.forward/2 + Vector3.up /2), (cube.transform.position + Vector3.right/2 - Vector3.up/2),(cube.transform.position+Vector3.right/2- Vector3.forward/2 - Vector3.up/2),(cube.transform.position+Vector3.right/2+  Vector3.forward/2 - Vector3.up/2),
			(Vector3.right), (Vector3.right/2), (1.5f*Vector3.right), (Vector3.right - Vector3.forward / 2), (-Vector3.forward / 2 + Vector3.right / 2), (-Vector3.forward / 2 + Vector3.right * 1.5f), (Vector3.right + Vector3.forward / 2), (Vector3.forward / 2 + Vector3.right / 2), (Vector3.forward / 2 + 1.5f * Vector3.right),
			(-Vector3.forward + Vector3.right), (Vector3.right/2  - Vector3.forward), (1.5f*Vector3.right - Vector3.forward), (Vector3.right - Vector3.forward/2 - Vector3.forward), (-Vector3.forward/2 + Vector3.right/2 - Vector3.forward), (-Vector3.forward/2 + Vector3.right*1.5f - Vector3.forward), (Vector3.right+Vector3.forward/2 - Vector3.forward), (Vector3.forward/2 + Vector3.right/2 - Vector3.forward), (Vector3.forward/2 + 1.5f*Vector3.right - Vector3.forward),
			(Vector3.right - 2 * Vector3.forward), (Vector3.right / 2 - 2 * Vector3.forward), (1.5f * Vector3.right - 2 * Vector3.forward), (Vector3.right - Vector3.forward / 2 - 2 * Vector3.forward), (-Vector3.forward / 2 + Vector3.right / 2 - 2 * Vector3.forward), (-Vector3.forward / 2 + Vector3.right * 1.5f - 2 * Vector3.forward), (Vector3.right + Vector3.forward / 2 - 2 * Vector3.forward), (Vector3.forward / 2 + Vector3.right / 2 - 2 * Vector3.forward), (Vector3.forward / 2 + 1.5f * Vector3.right - 2 * Vector3.forward),
			// It must repeat the 72 outputs above with the y increased by one (Vector3.up)
			/*RIGHT ONE*/ (Vector3.up/2+Vector3.right /2), /*LEFT ONE*/ (Vector3.up / 2 + Vector3.right / 2  - Vector3.forward / 2), /*BACK*/ (Vector3.up / 2 + Vector3.right / 2 + Vector3.forward / 2), /*FORWARD ERROR*/ (Vector3.up / 2 + Vector3.right / 2 + Vector3.up /2), /*ERROR UP ERROR*/ (Vector3.up / 2 + Vector3.right / 2 - Vector3.forward / 2 + Vector3.up/2),  (Vector3.up / 2 + Vector3.right / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.right / 2 - Vector3.up /2), (Vector3.up / 2 + Vector3.right / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.right / 2 + Vector3.forward / 2 - Vector3.up / 2),
			// Last cube level
			/*RIGHT ONE*/  (Vector3.up/2+Vector3.back + Vector3.right /2), /*LEFT ONE*/ (Vector3.up / 2 + Vector3.back + Vector3.right / 2  - Vector3.forward / 2), /*BACK*/ (Vector3.up / 2 + Vector3.back + Vector3.right / 2 + Vector3.forward / 2), /*FORWARD ERROR*/ (Vector3.up / 2 + Vector3.back + Vector3.right / 2 + Vector3.up /2), /*ERROR UP ERROR*/ (Vector3.up / 2 + Vector3.back + Vector3.right / 2 - Vector3.forward / 2 + Vector3.up/2),  (Vector3.up / 2 + Vector3.back + Vector3.right / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.back + Vector3.right / 2 - Vector3.up /2), (Vector3.up / 2 + Vector3.back + Vector3.right / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.back + Vector3.right / 2 + Vector3.forward / 2 - Vector3.up / 2),
			// Box in baseboard
			(Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 - Vector3.forward / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 + Vector3.forward / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 - Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 + Vector3.forward / 2 + Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 - Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 - Vector3.forward / 2 - Vector3.up / 2), (Vector3.up / 2 + 2 * Vector3.back + Vector3.right / 2 + Vector3.forward / 2 - Vector3.up / 2)
			};
		}

		place3 = false;
	}

	// Here we have to change the pattern because it includes the possibility of the cube be in 3 different locations
	void placess2()
	{
		// So, you can se here that the outputs are changed according to the cube position
		// We already calculated the x axis value for every initial value: z = -0.5 - x = 2; z < -0.5 - x = -2; z > -0.5 - x = 2

		if (place2)
		{
			// The start depends on cubepos. In position 3 the copy starts at (0, 0, -4). Otherwise
			// it starts at (0, 1, -1 + cube z); for example, a cube z of -1 gives (0, 1, -2).
			ss2.transform.position = Vector3.back;

			// And here we have two ways: when the player is at z > -0.5 and when it is on z < -0.5
			if (cubepos == 3)
			{
				ss2.transform.position += 3 * Vector3.back;
			}
			else
			{
				// Then if cube is on z < -0.5, which also shows when it is
				ss2.transform.position += posz;
				ss2.transform.position += posy;
			}

			// Same idea as previous states but now it changes every r2 number according to cube position
			r2 = new[]{(ss2.transform.position), (ss2.transform.position - Vector3.right/2), (ss2.transform.position + Vector3.right/2), (ss2.transform.position - Vector3.back/2), (ss2.transform.position - Vector3.back / 2 - Vector3.right / 2), (ss2.transform.position - Vector3.back / 2 + Vector3.right / 2), (ss2.transform.position + Vector3.back / 2), (ss2.transform.position + Vector3.back / 2 - Vector3.right / 2), (ss2.transform.position + Vector3.back / 2 + Vector3.right / 2),
			(3*Vector3.back), (3*Vector3.back - Vector3.right/2), (3*Vector3.back + Vector3.right/2), (3*Vector3.back - Vector3.back/2), (3*Vector3.back - Vector3.back/2 - Vector3.right / 2), (3*Vector3.back - Vector3.back/2 + Vector3.right / 2), (3 * Vector3.back + Vector3.back/2), (3*Vector3.back + Vector3.back/2 - Vector3.right / 2), (3*Vector3.back + Vector3.back/2 + Vector3.right / 2),
			(cube.transform.position  + Vector3.back/2), (cube.transform.position +  Vector3.back/2 - Vector3.right/2), (cube.transform.position+  Vector3.back/2 +  Vector3.right/2), (cube.transform.position+  Vector3.back/2 +  Vector3.up /2), (cube.transform.position+  Vector3.back/2 -  Vector3.right/2 + Vector3.up /2), (cube.transform.position + Vector3.back/2 + Vector3.up/2 +Vector3.right/2), (cube.transform.position + Vector3.back/2 - Vector3.up/2),(cube.transform.position+Vector3.back/2- Vector3.right/2 - Vector3.up/2),(cube.transform.position+Vector3.back/2 - Vector3.up/2 + Vector3.right / 2),
			(Vector3.up / 2 + 2.5f*Vector3.back), (Vector3.up / 2 + 2.5f*Vector3.back - Vector3.right / 2), (Vector3.up / 2 + 2.5f*Vector3.back + Vector3.right / 2), (Vector3.up + 2.5f*Vector3.back), (Vector3.up+ 2.5f*Vector3.back - Vector3.right / 2), (Vector3.up + 2.5f*Vector3.back + Vector3.right / 2),
			(2.5f*Vector3.back), (2.5f*Vector3.back - Vector3.right / 2), (2.5f * Vector3.back / 2 + Vector3.right / 2)
			};
		}

		place2 = false;
	}


	void placess1()
	{
		// Ibid

		if (place1)
		{
			// The start depends on cubepos. In position 1 the copy starts at (0, 0, 2). Otherwise
			// it starts at (0, 1, 1 + cube z); for example, a cube z of -2 gives (0, 1, -1).
			ss1.transform.position = Vector3.forward;

			if (cubepos == 1)
				ss1.transform.position += Vector3.forward;

			else
			{
				ss1.transform.position += posz;
				ss1.transform.position += posy;
			}

			// r1 holds 36 entries, matching the 36 that condition scans for copy 1.
			r1 = new[]{(ss1.transform.position), (ss1.transform.position - Vector3.right/2), (ss1.transform.position + Vector3.right/2), (ss1.transform.position - Vector3.forward/2), (ss1.transform.position - Vector3.forward / 2 - Vector3.right / 2), (ss1.transform.position - Vector3.forward / 2 + Vector3.right / 2), (ss1.transform.position + Vector3.forward / 2), (ss1.transform.position + Vector3.forward / 2 - Vector3.right / 2), (ss1.transform.position + Vector3.forward / 2 + Vector3.right / 2),
			(Vector3.forward), (Vector3.forward - Vector3.right/2), (Vector3.forward + Vector3.right/2), (Vector3.forward - Vector3.forward/2), (Vector3.forward - Vector3.forward/2 - Vector3.right / 2), (Vector3.forward - Vector3.forward/2 + Vector3.right / 2), (Vector3.forward + Vector3.forward/2), (Vector3.forward + Vector3.forward/2 - Vector3.right / 2), (Vector3.forward + Vector3.forward/2 + Vector3.right / 2),
			(cube.transform.position  + Vector3.forward/2), (cube.transform.position +  Vector3.forward/2 - Vector3.right/2), (cube.transform.position+  Vector3.forward/2 +  Vector3.right/2), (cube.transform.position+  Vector3.forward/2 +  Vector3.up /2), (cube.transform.position+  Vector3.forward/2 -  Vector3.right/2 + Vector3.up /2), (cube.transform.position + Vector3.forward/2 + Vector3.up/2 +Vector3.right/2), (cube.transform.position + Vector3.forward/2 - Vector3.up/2),(cube.transform.position+Vector3.forward/2- Vector3.right/2 - Vector3.up/2),(cube.transform.position+Vector3.forward/2 - Vector3.up/2 + Vector3.right / 2),
			(Vector3.up / 2 + Vector3.forward/2), (Vector3.up / 2 + Vector3.forward/2 - Vector3.right / 2), (Vector3.up / 2 + Vector3.forward/2 + Vector3.right / 2), (Vector3.up / 2 + Vector3.forward/2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.forward/2 - Vector3.right / 2 + Vector3.up / 2), (Vector3.up / 2 + Vector3.forward/2 + Vector3.up / 2 + Vector3.right / 2), (Vector3.up / 2 + Vector3.forward/2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.forward/2 - Vector3.right / 2 - Vector3.up / 2), (Vector3.up / 2 + Vector3.forward/2 - Vector3.up / 2 + Vector3.right / 2)
			};
		}

		place1 = false;
	}

// Function that verify the condition in which the shadowsoul can collider

	bool condition(GameObject ss, Vector3 dir)
	{
		// Each branch reads only the tables for its own lights. Those tables are built in the same
		// frame by the matching placess calls in activateshadowsouls, which runs before
		// moveshadowsoul calls this.
		if (shadowmap == 1)
		{
			for (int i = 0; i < 72; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r4[i])
				{
					return true;
				}
			}
		}

		if (shadowmap == 2)
		{
			for (int i = 0; i < 72; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r3[i])
				{
					return true;
				}
			}
		}

		if (shadowmap == 3)
		{
			for (int i = 0; i < 72; i++)
			{
				if(ss.transform.position + dir.normalized / 2 == r4[i])
				{
					return true;
				}
			}

			for (int j = 0; j < 72; j++)
			{
				if (ss.transform.position + dir.normalized / 2 == r3[j])
				{
					return true;
				}
			}
		}

		if (shadowmap == 4)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r1[i])
				{
					return true;
				}
			}
		}

		if (shadowmap == 5)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r1[i])
				{
					return true;
				}
			}

			for (int i = 0; i < 72; i++)
			{
				if(ss.transform.position + dir.normalized / 2 == r4[i])
				{
					return true;
				}
			}
		}


		if (shadowmap == 6)
		{
			for (int i = 0; i < 72; i++)
			{
				if(ss.transform.position + dir.normalized / 2 == r3[i])
				{
					return true;
				}
			}

			for(int i = 0; i < 36; i++)
			{
				if(ss.transform.position + dir.normalized / 2 == r1[i])
				{
					return true;
				}
			}
		}

		if(shadowmap == 8)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r2[i])
				{
					return true;
				}
			}
		}

		if (shadowmap == 9)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r2[i])
				{
					return true;
				}
			}
			for (int i = 0; i < 72; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r4[i])
				{
					return true;
				}
			}
		}

		if(shadowmap == 10)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r2[i])
				{
					return true;
				}
			}

			for (int i = 0; i < 72; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r3[i])
				{
					return true;
				}
			}
		}

		if (shadowmap == 12)
		{
			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r1[i])
				{
					return true;
				}
			}

			for (int i = 0; i < 36; i++)
			{
				if (ss.transform.position + dir.normalized / 2 == r2[i])
				{
					return true;
				}
			}
		}

		return false;
	}
}
