-- Schema of the Módulo de Actividades (PostgreSQL in place of SQL Server).
CREATE TABLE IF NOT EXISTS usuario (
	usua_id varchar(20) PRIMARY KEY,
	usua_usuario varchar(40) NOT NULL UNIQUE,
	usua_clave varchar(100),
	usua_nombre varchar(60),
	usua_ape_pat varchar(60),
	usua_ape_mat varchar(60),
	usua_email varchar(100),
	usua_perfiles varchar(200),
	usua_estado varchar(10) DEFAULT 'ACTIVO'
);
CREATE TABLE IF NOT EXISTS usuario_recurso (
	usua_id varchar(20) REFERENCES usuario,
	recu_id varchar(20),
	PRIMARY KEY (usua_id, recu_id)
);
CREATE TABLE IF NOT EXISTS organigrama (
	orgjusecod varchar(20),
	orgcusecod varchar(20),
	PRIMARY KEY (orgjusecod, orgcusecod)
);
CREATE TABLE IF NOT EXISTS tablero (
	tabl_id bigint PRIMARY KEY,
	tabl_nombre varchar(100),
	tabl_usuario varchar(20) REFERENCES usuario
);
CREATE TABLE IF NOT EXISTS tablero_permiso (
	tabl_id bigint REFERENCES tablero,
	tabl_perm_usuario varchar(20) REFERENCES usuario,
	tabl_perm_nomcom varchar(200),
	tabl_perm_iniciales varchar(10),
	tabl_perm_est varchar(10) DEFAULT 'ACTIVO',
	PRIMARY KEY (tabl_id, tabl_perm_usuario)
);
CREATE TABLE IF NOT EXISTS tablero_etiqueta (
	tabl_id bigint REFERENCES tablero,
	tabl_etiqueta_id bigint,
	tabl_etiqueta_nom varchar(50),
	tabl_etiqueta_col varchar(10),
	tabl_etiqueta_est varchar(10) DEFAULT 'ACTIVO',
	PRIMARY KEY (tabl_id, tabl_etiqueta_id)
);
CREATE TABLE IF NOT EXISTS tarea (
	tabl_id bigint REFERENCES tablero,
	tare_id bigint,
	tare_descripcion varchar(400),
	tare_proyid varchar(20),
	tare_proynom varchar(100),
	tare_usuario_reg varchar(20),
	tare_fecha_reg timestamp,
	tare_est_reg varchar(10) DEFAULT 'ACTIVO',
	PRIMARY KEY (tabl_id, tare_id)
);
CREATE TABLE IF NOT EXISTS tarea_responsable (
	tabl_id bigint,
	tare_id bigint,
	tare_resp_usuario varchar(20) REFERENCES usuario,
	PRIMARY KEY (tabl_id, tare_id, tare_resp_usuario),
	FOREIGN KEY (tabl_id, tare_id) REFERENCES tarea
);
CREATE TABLE IF NOT EXISTS tarea_tabla_etiqueta (
	tabl_id bigint,
	tare_id bigint,
	tabl_eti_tar_id bigint,
	tabl_eti_tar_nom char(50),
	tabl_eti_tar_col char(10),
	tabl_eti_tar_est char(10),
	PRIMARY KEY (tabl_id, tare_id, tabl_eti_tar_id),
	FOREIGN KEY (tabl_id, tare_id) REFERENCES tarea
);
CREATE TABLE IF NOT EXISTS tbgraf10 (
	mesid bigint PRIMARY KEY,
	mesdesc varchar(40),
	mesdescc varchar(40),
	mesfchini date,
	mesfchfin date,
	mesflgcon varchar(1),
	mesest varchar(1),
	mesusureg varchar(40),
	mesfchreg timestamp,
	mesord smallint
);
CREATE TABLE IF NOT EXISTS acmarc10 (
	arcid varchar(100) PRIMARY KEY,
	arcnom text,
	arcfch timestamp
);
CREATE TABLE IF NOT EXISTS auditoria (
	audid bigserial PRIMARY KEY,
	usua_sesi varchar(40),
	sesi_id varchar(40),
	audidu bigint,
	audusu varchar(40),
	audfch date,
	audhor timestamp,
	audpgm varchar(100),
	audip varchar(40),
	audpar varchar(400),
	auddes varchar(400),
	audemp varchar(40),
	audsiscod varchar(20)
);
CREATE TABLE IF NOT EXISTS auditoria_actividad (
	aactid bigserial PRIMARY KEY,
	aactusu varchar(20),
	aactusunom varchar(200),
	aactpgmnom varchar(100),
	aactpgmdes varchar(200),
	aactdes varchar(400),
	aactfch timestamp
);
-- The collaborators of a boss, as a JSON array of their codes.
CREATE OR REPLACE FUNCTION usp_retornar_colaboradores_json(INOUT "USUARIO" text, INOUT "Json" text) AS $$
BEGIN
	SELECT coalesce(json_agg(orgcusecod ORDER BY orgcusecod), '[]'::json)::text INTO "Json"
		FROM organigrama WHERE orgjusecod = "USUARIO";
END;
$$ LANGUAGE plpgsql;
