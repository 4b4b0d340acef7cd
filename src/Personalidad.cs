/*
 * Declares a serializable enum with three members; nothing in this file reads it.
 */
using UnityEngine;

[System.Serializable]
public enum Personalidad { Valiente, Miedoso, Flojo }
