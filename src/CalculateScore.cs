/*
 * Scores a landed block and keeps an ascending score table whose index 4 holds the record.
 */
using System;
using UnityEngine;

public class CalculateScore{
	
	private const int HIGH_SCORE_INDEX = 4;
	public static int calcularScore(valorFicha valorBlock){
		// A block worth 2.5 gives 250; later hits on the same block give 100.
		float resultado = 100 * valorBlock.valor;
		valorBlock.valor = 1;//cambia el valor para que el siguiente golpe sea solo +100
		return Convert.ToInt32 (resultado);
	}
	
	public static bool isNewRecord(int[] savedScore,int score){
		return score>savedScore[HIGH_SCORE_INDEX];
	}
	
	public static void save(int score,int[] savedScores,Estados estado){
		int key = -1;
		// key ends at the highest slot the score beats. E.g. 350 into [100,200,300,400,500] gives
		// key 2 and the result [200,300,350,400,500]. If the score beats no slot, nothing is
		// saved.
		for (int i=0; i<=savedScores.Length-1; i++) {
			if(score>savedScores[i]){
				key=i;
			}
		}	
		if (key >= 0) {
			int[] results=new int[savedScores.Length];			
			for (int i=savedScores.Length-1; i>=0; i--) {
				if(i>key){
					results[i]=savedScores[i];
				}else if(i==key){
					results[i]=score;
				}else{
					results[i]=savedScores[i+1];
				}
			}		
			estado.dataFile.save(results);	
		}
	}
}
