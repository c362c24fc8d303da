/*
 * Defines named identifiers for sounds.
 */
using UnityEngine;
 
 /// <summary>
 /// Implicit values run in declaration order, GamePlay 0 to Hippo 7.
 /// </summary>
 public enum SoundName {GamePlay, MainMenu, SelectionScene, LevelFail, LevelComplete,
     Button, Deer, Hippo};
