// The objects that the scene files of the build list hold, with the scripts' public fields set as
// the inspector sets them. Materials are named blank placeholders.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Called by the engine with a build index after the old scene is cleared: 0 builds the menu, 1
    /// the level, and any other index the completed screen.
    /// </summary>
    public static void Build(int scene)
    {
        if (scene == 0)
        {
            GameObject menu = new GameObject("Menu");
            menu.AddComponent<Mainmenufunctions>();
            menu.AddComponent<UpdateVolume>();
        }
        else if (scene == 1)
            Level();
        else
        {
            new GameObject("Canvas").AddComponent<completed>();
            new GameObject("Trophy").AddComponent<Endgame>();
        }
    }

    /// <summary>
    /// Player and Exit are the only objects with a Collider, and the engine reports a trigger only
    /// when two colliders are less than one unit apart on every axis, so starting at z -1 and z 1
    /// they touch only once the player reaches the exit's cell.
    /// </summary>
    static void Level()
    {
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(0, 0.5f, -1);
        player.AddComponent<cube>();
        Renderer playerRenderer = player.AddComponent<Renderer>();
        player.AddComponent<Collider>();
        new GameObject("pathar");
        foreach (string light in new[] { "L1", "L2", "L3", "L4" })
            new GameObject(light);
        // Four copies, ss1 to ss4, are held in that order in puzzle.Rend; they have renderers but
        // no collider, so they never trigger.
        Renderer[] copies = new Renderer[4];
        for (int n = 0; n < 4; n++)
            copies[n] = new GameObject("ss" + (n + 1)).AddComponent<Renderer>();

        planes puzzle = new GameObject("Puzzle").AddComponent<planes>();
        puzzle.materials = Materials("unselected", "selected");
        puzzle.cubemat = Materials("lit", "unlit");
        puzzle.Rend = copies;
        puzzle.cuberend = playerRenderer;

        GameObject exit = new GameObject("Exit");
        exit.transform.position = new Vector3(0, 0.5f, 1);
        exit.AddComponent<Collider>();
        Colorchange orb = exit.AddComponent<Colorchange>();
        orb.materials = Materials("open", "closed");
        orb.Rend = exit.AddComponent<Renderer>();

        new GameObject("Main Camera").AddComponent<CameraRotator>();
        new GameObject("PauseMenu").AddComponent<PauseMenuFunctions>();
    }

    /// <summary>
    /// Each call makes new Material objects, so materials are told apart by name.
    /// </summary>
    static Material[] Materials(params string[] names) => Array.ConvertAll(names, name => new Material { name = name });
}
