-- Tables of the reports' local database Dados (LocalDB Dados.mdf), read back into DadosDataSet.
CREATE TABLE [dbo].[Valor] ([Nome] NVARCHAR (100) NOT NULL, [Valor] FLOAT NOT NULL);
CREATE TABLE [dbo].[OcorrenciasQtd] ([Nome] NVARCHAR (100) NOT NULL, [Porcentagem] FLOAT NOT NULL);
CREATE TABLE [dbo].[OcorrenciasTempo] ([Nome] NVARCHAR (100) NOT NULL, [Porcentagem] FLOAT NOT NULL);
