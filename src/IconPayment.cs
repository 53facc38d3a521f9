/*
 * Serializable payment rule for an icon: a column key, a payment kind from IconTypePayment, and
 * its value.
 */
using UnityEngine;

[System.Serializable]
public class IconPayment {

	public string column;
	public IconTypePayment iconTypePayment;
	public double valuePayment;

	public enum IconTypePayment{Amount,BonusC,BonusF,Roleta,Dados,Acumulado1,Acumulado2,Acumulado3};

}
