CREATE TABLE KULLANICI (
    k_id INT IDENTITY(1,1) PRIMARY KEY,
    k_adi NVARCHAR(50),
    k_sifre NVARCHAR(50),
    k_kodu NVARCHAR(50),
    k_adsoyad NVARCHAR(100)
);
CREATE TABLE CARI_GRUPLARI (
    cg_id INT IDENTITY(1,1) PRIMARY KEY,
    cg_adi NVARCHAR(100),
    cg_iskonto FLOAT DEFAULT 0
);
CREATE TABLE CARILER (
    c_id INT IDENTITY(1,1) PRIMARY KEY,
    c_unvan NVARCHAR(200),
    c_tel NVARCHAR(50),
    c_grup INT,
    c_bakiye FLOAT DEFAULT 0,
    c_iptal BIT DEFAULT 0
);
CREATE TABLE CARI_HAREKETLER (
    ch_id INT IDENTITY(1,1) PRIMARY KEY,
    ch_cari INT,
    ch_tarih DATETIME,
    ch_aciklama NVARCHAR(200),
    ch_ucret FLOAT DEFAULT 0
);
CREATE TABLE ANA_KATEGORI (
    sk_id INT IDENTITY(1,1) PRIMARY KEY,
    sk_adi NVARCHAR(100)
);
CREATE TABLE STOK (
    st_id INT IDENTITY(1,1) PRIMARY KEY,
    st_alt_1 NVARCHAR(50),
    st_kodu NVARCHAR(50),
    st_barkod NVARCHAR(50),
    st_ana INT,
    st_adi NVARCHAR(200),
    st_adet FLOAT DEFAULT 0,
    st_fiyat_alis FLOAT DEFAULT 0,
    st_fiyat_satis FLOAT DEFAULT 0,
    st_iptal BIT DEFAULT 0,
    st_etiket BIT DEFAULT 0
);
CREATE TABLE STOK_MUADIL_KOD (
    mu_id INT IDENTITY(1,1) PRIMARY KEY,
    mu_stok NVARCHAR(50),
    mu_kod NVARCHAR(50)
);
CREATE TABLE STOK_HAREKETLERI (
    sth_id INT IDENTITY(1,1) PRIMARY KEY,
    sth_tarih DATETIME,
    sth_stok_barkod NVARCHAR(50),
    sth_adet FLOAT DEFAULT 0
);
CREATE TABLE SATISLAR (
    s_id INT IDENTITY(1,1) PRIMARY KEY,
    s_tarih DATETIME,
    s_unvan INT,
    s_cari INT,
    s_tutar FLOAT DEFAULT 0,
    s_nakit FLOAT DEFAULT 0,
    s_maliyet FLOAT DEFAULT 0,
    s_kar FLOAT DEFAULT 0
);
CREATE TABLE SATIS_HAREKETLERI (
    sts_id INT IDENTITY(1,1) PRIMARY KEY,
    sts_satis_id INT,
    sts_tarih DATETIME,
    sts_unvan INT,
    sts_cari INT,
    sts_stok_id INT,
    sts_adet INT,
    sts_alis_fiyat FLOAT DEFAULT 0,
    sts_fiyat FLOAT DEFAULT 0,
    sts_tutar FLOAT DEFAULT 0,
    sts_kullanici INT,
    sts_aktif BIT DEFAULT 0
);
CREATE TABLE SMS_GECMISI (
    sms_id INT IDENTITY(1,1) PRIMARY KEY,
    sms_cari INT,
    sms_tel NVARCHAR(50),
    sms_mesaj NVARCHAR(1000),
    sms_tarih DATETIME
);
