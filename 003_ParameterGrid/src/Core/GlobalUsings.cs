// ParameterParts / ParameterGrid の各ファイルは基底クラス ParamPart の名前空間を名指ししない
global using Core.ParameterParts;
