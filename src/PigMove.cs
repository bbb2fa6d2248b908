/*
 * An enemy that adds nothing to the inherited EnemyFSM behaviour.
 */
using UnityEngine;

public class PigMove : EnemyFSM
{

}
