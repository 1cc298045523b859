/*
 * Builds one flat list of integer block values by appending whole int arrays, either every given
 * array in order or a set number of arrays picked at random.
 */
using UnityEngine;
using System.Collections.Generic;
public class StageBlock
{
    public List<int> listBlock = new List<int> ();
    public List<GameObject> listBlockInfo = new List<GameObject> ();

    public StageBlock ()
    {
    }

    public void  AddBlockType (params object[] blockType)
    {
        for (int i = 0; i < blockType.Length; i++) {
            // Each argument must be an int array, or this cast throws.
            int[] arr = (int[])blockType [i];
            for (int j = 0; j < arr.GetLength(0); j++) {
                listBlock.Add (arr [j]);
            }
        }
    }

    public void  AddRandomBlcokType (int count, params object[] blockType)
    {
        int random = blockType.Length;
        for (int i = 0; i < count; i++) {
            // The integer Range excludes its maximum, so any array index can be picked, and the
            // same array may be picked more than once.
            int block = Random.Range (0, random);

            int[] arr = (int[])blockType [block];
            for (int j = 0; j < arr.Length; j++) {
                listBlock.Add (arr [j]);
            }
        }
    }
}
