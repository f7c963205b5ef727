/*
 * Adds nothing to Boss1: aim distance 0 from Start, 50 once Begin runs.
 */
using UnityEngine;

public class Boss2 : Boss1 {
}
