-- The Solvatec database, in the plainest form that stubs/SqlServer (the stand-in for SQL Server) runs:
-- SQL Server's type names, identity columns as INTEGER PRIMARY KEY, datetimes as 'yyyy-MM-dd HH:mm:ss'.
-- The stand-in types an INTEGER column by its values (Int while they fit); a BigInt identity that LINQ
-- to SQL reads is a bigint PRIMARY KEY that a trigger fills from the rowid.

CREATE TABLE Commodity (idCommodity INTEGER PRIMARY KEY, Simbolo varchar(50), Nombre varchar(50), InvBurshellTon decimal(18,6), BurshellTon decimal(18,6), PromedioMovil int, ContratosFuturos int, UnidadOrigen varchar(50), UnidadDestino varchar(50));
CREATE TABLE VariablesCommodities (idVariable int NOT NULL, idCommodity int NOT NULL, comentarios varchar(3000));
CREATE TABLE CommoditiesComentarios (idComentario INTEGER PRIMARY KEY, idCommodity int, Comentario text);

CREATE TABLE ClientesMovil (idClienteMovil INTEGER PRIMARY KEY, correo varchar(80) NOT NULL, clave varchar(50) NOT NULL, razonSocial varchar(100), rfc varchar(14), estado varchar(50), municipio varchar(50), colonia varchar(50), direccion text, correoFacturacion varchar(80), vigencia datetime, activo bit);
CREATE TABLE DispositivosClientes (idDispositivoCliente INTEGER PRIMARY KEY, idClienteMovil int NOT NULL, tokenNotificacion varchar(100) NOT NULL, idDispositivo varchar(100) NOT NULL, dispositivo varchar(100), activo bit NOT NULL);
CREATE TABLE ArbolNotificacion (idElemento int NOT NULL PRIMARY KEY, idElementoPadre int, Nombre varchar(80) NOT NULL);
CREATE TABLE NotificacionesClientes (idNotificacionCliente bigint PRIMARY KEY, idClienteMovil int NOT NULL, idElemento int NOT NULL);
CREATE TRIGGER NotificacionesClientesIdentity AFTER INSERT ON NotificacionesClientes WHEN new.idNotificacionCliente IS NULL
  BEGIN UPDATE NotificacionesClientes SET idNotificacionCliente = new.rowid WHERE rowid = new.rowid; END;

CREATE TABLE documentos (idDocumento INTEGER PRIMARY KEY, titulo varchar(256) NOT NULL, fechaPublicacion datetime NOT NULL, nombreArchivo varchar(64), rutaArchivo varchar(256) NOT NULL, fechaRegistro datetime NOT NULL, esMovil bit);
CREATE TABLE Graficas (idGrafica bigint PRIMARY KEY, Nombre varchar(80) NOT NULL, fecha datetime NOT NULL);
CREATE TRIGGER GraficasIdentity AFTER INSERT ON Graficas WHEN new.idGrafica IS NULL
  BEGIN UPDATE Graficas SET idGrafica = new.rowid WHERE rowid = new.rowid; END;
CREATE TABLE GraficaItems (idGraficaItem bigint PRIMARY KEY, idGrafica bigint NOT NULL, valorX varchar(50) NOT NULL, valorY varchar(50) NOT NULL, valorY2 varchar(50));
CREATE TRIGGER GraficaItemsIdentity AFTER INSERT ON GraficaItems WHEN new.idGraficaItem IS NULL
  BEGIN UPDATE GraficaItems SET idGraficaItem = new.rowid WHERE rowid = new.rowid; END;

CREATE TABLE valores (idValores INTEGER PRIMARY KEY, idCommodity int NOT NULL, idVariable int, idBatch int, variable varchar(80), fechaCaptura datetime, v1 decimal(18,2), v2 decimal(18,2), v3 decimal(18,2), v4 decimal(18,2), v5 decimal(18,2), h1 char(80), h2 char(80), h3 char(80), h4 char(80), h5 char(80), unidades char(50), comentario varchar(8000));
CREATE VIEW vValores AS
  SELECT datepart('yy', v.fechaCaptura) AS anio, datename('mm', v.fechaCaptura) AS mes, c.Nombre AS Commodity,
         v.v1, v.v2, v.v3, v.v5, v.v4, v.v1 + v.v2 + v.v3 + v.v4 + v.v5 AS total, v.h1, v.h2, v.h3, v.h4, v.h5, v.unidades,
         v.fechaCaptura, v.variable, v.idCommodity, v.comentario, v.idVariable, v.idBatch, v.idValores
  FROM valores v LEFT JOIN Commodity c ON c.idCommodity = v.idCommodity;

-- Month names as SQL Server's Spanish datename writes them; orden is the month's place in the crop
-- cycle, which starts in May.
CREATE TABLE Meses (idMes int NOT NULL PRIMARY KEY, Mes char(20) NOT NULL, orden int NOT NULL);
INSERT INTO Meses (idMes, Mes, orden) VALUES
  (1, 'Enero', 9), (2, 'Febrero', 10), (3, 'Marzo', 11), (4, 'Abril', 12), (5, 'Mayo', 1), (6, 'Junio', 2),
  (7, 'Julio', 3), (8, 'Agosto', 4), (9, 'Septiembre', 5), (10, 'Octubre', 6), (11, 'Noviembre', 7), (12, 'Diciembre', 8);

-- Week labels, from the database's function RetRange2 over 2001's calendar.
CREATE TABLE RangosFechas (idSemana int NOT NULL PRIMARY KEY, rango varchar(20) NOT NULL);
WITH RECURSIVE semanas(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM semanas WHERE n < 53)
INSERT INTO RangosFechas (idSemana, rango) SELECT n, RetRange2(n, 2001) FROM semanas;

CREATE TABLE TiempoReal (Simbolo varchar(50) NOT NULL PRIMARY KEY, Ultimo decimal(18,6), Previo decimal(18,6), Cambio decimal(18,6), Cambio_Porcentual decimal(18,6));

CREATE TABLE Contrato (idContrato INTEGER PRIMARY KEY, idCommodity int, Contrato varchar(50), Mes varchar(50), MesNum int, NoticeDay datetime);
CREATE TABLE BasesOrigenImportadas (idBaseOrigenImportada INTEGER PRIMARY KEY, idCommodity int NOT NULL, tipo varchar(50), ciudad varchar(50) NOT NULL, abreviacion varchar(10), baseOrigen decimal(18,6), futuro decimal(18,6), baseFuturo decimal(18,6) NOT NULL, tipoCambio decimal(18,6), contrato varchar(4) NOT NULL, fechaArchivo datetime NOT NULL, fechaCaptura datetime NOT NULL, esReferencia bit NOT NULL, mes tinyint NOT NULL, fila tinyint);
CREATE TABLE BasesFletesTerrestresImportadas (idFleteTerrestreImportada INTEGER PRIMARY KEY, idCommodity int NOT NULL, Origen varchar(50) NOT NULL, Destino varchar(50) NOT NULL, flete decimal(18,6) NOT NULL, fechaArchivo datetime NOT NULL, fechaCaptura datetime NOT NULL);
CREATE TABLE BasesFletesBarcazasImportadas (idFleteBarcaza INTEGER PRIMARY KEY, Origen varchar(50) NOT NULL, Destino varchar(50) NOT NULL, flete decimal(18,6) NOT NULL, fechaArchivo datetime NOT NULL, fechaCaptura datetime NOT NULL);
CREATE TABLE BasesFletesMaritimosImportadas (idFleteMaritimoImportada INTEGER PRIMARY KEY, flete decimal(12,6), semanalActual decimal(12,6), semanalTrimestral decimal(12,6), trimestral25 decimal(12,6), trimestral35 decimal(12,6), fechaSemanal datetime, fechaTrimestral datetime, fechaCaptura datetime);
CREATE TABLE BasesFletesTrenUSAImportadas (idFleteTrenUSA INTEGER PRIMARY KEY, Origen varchar(50) NOT NULL, flete decimal(18,6) NOT NULL, fechaArchivo datetime NOT NULL);
CREATE TABLE BasesGastoInternacion (idGastoInternacion INTEGER PRIMARY KEY, idCommodity int NOT NULL, Origen varchar(50) NOT NULL, centroConsumo varchar(50) NOT NULL, gastoInternacion decimal(18,6) NOT NULL, fecha datetime, activo bit NOT NULL);
CREATE TABLE BasesMaritimasInternacion (idMaritimaInternacion INTEGER PRIMARY KEY, idCommodity int NOT NULL, gastoInternacion decimal(18,6) NOT NULL, fecha datetime, activo bit NOT NULL);
