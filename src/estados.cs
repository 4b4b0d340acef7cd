/*
 * Declares a serializable enum with seven members; nothing in this file reads it.
 */
using UnityEngine;

[System.Serializable]
public enum estados { Ocioso, Caminando, Saltando, Miedoso, Muriendo, Atacando,Dolor }
