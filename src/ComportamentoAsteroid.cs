using UnityEngine;

/**
 * Classe mãe para todos os comportamentos criados.
 */
public class ComportamentoAsteroid : MonoBehaviour {

}
