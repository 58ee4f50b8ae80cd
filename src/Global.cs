/*
 * Static language flags shared across scenes; text scripts pick wording from these.
 */
using UnityEngine;

public class Global {

	public static bool _EN = false;
	public static bool _BM;
	public static bool _DE;
	public static bool _IN;
}
