// A small game-script assembly for the example host and the tests: one script with a field of
// each kind the bridge serializes.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum Mood
{
    Calm,
    Angry
}

[Serializable]
public class Inventory
{
    public int gold;
    public List<string> items = new List<string>();
    public GameObject keeper;
}

public class Hero : MonoBehaviour
{
    public int level;
    public float speed;
    public double weight;
    public string title;
    public bool alive;
    public byte rank;
    public Mood mood;
    public int[] scores = new int[0];
    public List<float> history = new List<float>();
    public Inventory inventory = new Inventory();
    public GameObject target;
    public GameObject[] allies = new GameObject[0];
    public Vector3 position;
    public GUIStyle style = new GUIStyle();
    public RectOffset margin = new RectOffset();
    public AnimationCurve curve = new AnimationCurve();

    void Awake()
    {
    }

    void Update()
    {
    }
}
