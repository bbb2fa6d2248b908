/*
 * Declares shared types for assembling characters: a callback that takes a character, a depth and
 * a random flag, and enums for display options, body parts and package kinds. It also declares an
 * interface that receives hit and attack-move animation events.
 */
using UnityEngine;
namespace Tallelio
{
	public delegate void func_character(DevCharacter _character, int _depth, bool _random);
	public enum SHOW_OPTION
	{
		NONE 		= (0),
		SHOW_HAIR 	= (1),
		HIDE_FACE 	= (2),
	}
	public enum CHARACTER_PART
	{
		ARM_MAIN	= (0),
		ARM_SUB		= (1),
		BODY		= (2),
		EYE			= (3),
		GLOVE_MAIN	= (4),
		GLOVE_SUB	= (5),
		FACE		= (6),
		HELM		= (7),
		NECK		= (8),
		LEG_0		= (9),
		LEG_1		= (10),
		/// <summary>
		/// _COUNT is not a part. It equals the number of real entries above it, so it must stay
		/// last.
		/// </summary>
		_COUNT		= (11),
	}
	public enum PACKAGE_TYPE
	{
		NONE			= (0),
		UNIT			= (1),
		ARMOR			= (2),
		WEAPON_BOW		= (3),
		WEAPON_STAFF	= (4),
		WEAPON_MELEE	= (5),
		WEAPON_ARROW	= (6),
		WEAPON_SHIELD	= (7),
		WING			= (8),
	}
	public interface IAnimEventListener
	{
		void OnAnimation_Hitting(int _index);
		void OnAnimation_AttackMove();
	}
}
